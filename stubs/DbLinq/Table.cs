// Stand-in for DbLinq's Table: a query over the mapped table's rows, which run as LINQ to Objects once read,
// and the inserts and deletes queued for SubmitChanges.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DbLinq.Data.Linq
{
    internal interface ITable
    {
        IQueryable LoadRows();
    }

    public sealed class Table<TEntity> : IQueryable<TEntity>, ITable where TEntity : class
    {
        private readonly DataContext _context;

        internal Table(DataContext context)
        {
            _context = context;
            Expression = Expression.Constant(this);
            Provider = new QueryProvider();
        }

        public Type ElementType
        {
            get { return typeof(TEntity); }
        }

        public Expression Expression { get; private set; }

        public IQueryProvider Provider { get; private set; }

        public void InsertOnSubmit(TEntity entity)
        {
            _context.Queue(DataContext.Change.Insert, entity);
        }

        public void DeleteAllOnSubmit(IEnumerable<TEntity> entities)
        {
            foreach (var entity in entities.ToList())
                _context.Queue(DataContext.Change.Delete, entity);
        }

        /// <summary>
        /// Each enumeration runs a fresh SELECT of every row and builds new objects, so reading the
        /// same row twice gives two distinct instances. A DbLinq context instead hands back the
        /// object it already tracks for that primary key.
        /// </summary>
        public IEnumerator<TEntity> GetEnumerator()
        {
            return _context.Load<TEntity>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        IQueryable ITable.LoadRows()
        {
            return _context.Load<TEntity>().AsQueryable();
        }
    }

    internal sealed class Query<T> : IOrderedQueryable<T>
    {
        public Query(IQueryProvider provider, Expression expression)
        {
            Provider = provider;
            Expression = expression;
        }

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression { get; private set; }

        public IQueryProvider Provider { get; private set; }

        public IEnumerator<T> GetEnumerator()
        {
            return Provider.Execute<IEnumerable<T>>(Expression).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Runs a query by reading the rows of each table in it and evaluating the rest as LINQ to Objects.
    /// </summary>
    internal sealed class QueryProvider : ExpressionVisitor, IQueryProvider
    {
        public IQueryable CreateQuery(Expression expression)
        {
            return (IQueryable)Execute(expression);
        }

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new Query<TElement>(this, expression);
        }

        public object Execute(Expression expression)
        {
            var body = Expression.Convert(Visit(expression), typeof(object));
            return Expression.Lambda<Func<object>>(body).Compile()();
        }

        public TResult Execute<TResult>(Expression expression)
        {
            return (TResult)Execute(expression);
        }

        protected override Expression VisitConstant(ConstantExpression node)
        {
            var table = node.Value as ITable;
            return table == null ? node : Expression.Constant(table.LoadRows());
        }
    }
}
