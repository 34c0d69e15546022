/*
 * Stores and reads tea-room accounts, orders, order history and user logins, opening a fresh
 * TeaRoomContext in each call so that no entity state is kept between methods. An account is open
 * while its DateClose is empty. CreateNewAccount and GetTableAccount look only at a table's open
 * account, CloseAccount stamps the close date, and the history queries read only closed accounts.
 * Orders are keyed by the account and sortiment pair, and CloseAccount and UpdateOrder write
 * through a raw Oracle command on a separate connection. Three events tell subscribers about
 * closed accounts, added orders and deleted orders once the database write has returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TeaRoomMVVM.Models;
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;
using System.Data;
using System.Linq.Expressions;

namespace TeaRoomMVVM.DataAccess
{
    /// <summary>
    /// Each method opens and disposes its own context. Every OracleException caught is rethrown as
    /// a plain Exception carrying only its message, so callers catch Exception rather than the
    /// Oracle type.
    /// </summary>
    public class AccountRepository
    { 

        /// <summary>
        /// Raised synchronously by CloseAccount after the update command runs, carrying the model
        /// that was passed in rather than one re-read from the database.
        /// </summary>
        public event EventHandler<AccountChangedEventArgs> AccountClosed;

        /// <summary>
        /// Raised by AddOrder after the insert is submitted; the payload also carries the sortiment
        /// name found while building the order.
        /// </summary>
        public event EventHandler<OrderTeaChangedEventArgs> OrderAdded;

        /// <summary>
        /// Raised by DeleteOrder after submit, even when no rows matched the account and sortiment
        /// pair.
        /// </summary>
        public event EventHandler<OrderChangedEventArgs> OrderDeleted;
/// <summary>
/// Метод используется для создания аккаунта
/// </summary>
/// <param name="table_id"> id столика для которого создается аккаунт</param>
/// <returns></returns>
        public AccountModel CreateNewAccount(decimal table_id, decimal user_id)
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {

                    var account = context.Accounts.Where(u => u.TableID == table_id && !u.DateClose.HasValue).FirstOrDefault();//поиск аккаунта для данного столика
                    if (account == null)//если не нашли аккаунта для данного столика
                    {
                        // DateClose is left empty, so the new row counts as the table's open
                        // account from this point on.
                        account = new Accounts { UserID = user_id, TableID = table_id, DateOpen = DateTime.Now };
                        context.Accounts.InsertOnSubmit(account);
                
                        context.SubmitChanges();
                        // AccountID is read only after SubmitChanges. A new account has no close
                        // date, so GetValueOrDefault passes DateTime.MinValue, and a null TableID
                        // would become 0.
                        return AccountModel.CreateAccount(account.AccountID, account.TableID.GetValueOrDefault(), account.UserID, account.DateOpen, account.DateClose.GetValueOrDefault());
                    }
                    else
                    {
               
                        // The table already has an open account, so null means nothing was
                        // created; the existing account is not returned here and has to be fetched
                        // with GetTableAccount.
                        return null;
                    }
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Метод используется для получения текущего аккаунта для столика
        /// </summary>
        /// <param name="table_id">id столика для которого выполняется поиск аккаунта</param>
        /// <returns></returns>
        public AccountModel GetTableAccount(decimal table_id)
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    // Closed accounts for the same table are ignored; if several rows were open,
                    // FirstOrDefault returns whichever the query yields first.
                    var account = context.Accounts.Where(u => u.TableID == table_id && !u.DateClose.HasValue).FirstOrDefault();
                    if (account == null)
                        return null;
                   
                    return AccountModel.CreateAccount(account.AccountID, account.TableID.GetValueOrDefault(), account.UserID, account.DateOpen, account.DateClose.GetValueOrDefault());
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Метод используется для закрытия аккаунта
        /// </summary>
        /// <param name="account">закрываемый аккаунт</param>
        public void CloseAccount(AccountModel account)
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    // Checks that the account still exists and is open; a missing or already
                    // closed account returns quietly without raising AccountClosed.
                    var currentAccount = context.Accounts.Where(u => u.AccountID == account.Id && !u.DateClose.HasValue).FirstOrDefault();
                    if (currentAccount == null)
                        return;
                    
                    var connection = TeaRoomContextHelper.GetConnection();
                    using (connection)
                    {
                        connection.Open();
                        var cmd = connection.CreateCommand();
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "update accounts set date_close = :param1, table_id = :param2 where account_id = :keyValue";
                        cmd.Parameters.Add(new OracleParameter("param1", DateTime.Now));
                        // Clearing table_id detaches the closed account from its table, alongside
                        // setting the close date.
                        cmd.Parameters.Add(new OracleParameter("param2", null));
                        cmd.Parameters.Add(new OracleParameter("keyValue", account.Id));
                        cmd.ExecuteNonQuery();
                    }
                    // Reached only after ExecuteNonQuery returns, so an Oracle failure in the
                    // update skips the event.
                    AccountClosed?.Invoke(this, new AccountChangedEventArgs(account));
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Метод используется для получения заказов для стоика
        /// </summary>
        /// <param name="account_id">id аккаунта для поиска заказов</param>
        /// <returns></returns>

        public IEnumerable<OrderModel> GetOrders(decimal account_id)
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    IList<OrderModel> list = new List<OrderModel>();
                    var orders = context.Orders.Where(o => o.AccountID == account_id);
                    // The Where query is deferred, and iterating it here runs it while the context
                    // is still open; the caller gets an already filled list, which is empty when
                    // the account has no orders.
                    foreach (var order in orders)
                    {
                        list.Add(OrderModel.CreateOrder(order.AccountID, order.SortimentID, order.Cost, order.Count));
                  }
                    return list;
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Метод используется для добавления заказа
        /// </summary>
        /// <param name="sortiment">заказываемый сорт чая</param>
        /// <param name="account">аккаунт для которого выполняется заказ</param>
        /// <param name="user">пользователь для которого выполняется заказ</param>
        public void AddOrder(TeaModel sortiment, AccountModel account, UserModel user)
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    // The price used below comes from this Sortiment row, not from the model
                    // passed in.
                    var currentSortiment = context.Sortiment.Where(s => s.SortimentID == sortiment.IdSortiment).FirstOrDefault();//Нахождение товара, выбранного пользователем
                    if (currentSortiment == null)
                        return;

                    // A null cost becomes 0, so both unpriced and non-positive items are skipped
                    // with no error and no event.
                    decimal cost = currentSortiment.Cost.GetValueOrDefault();
                    if (cost <= 0)
                        return;


                    // Each call inserts a new row with Count 1 rather than raising the count of an
                    // existing row for the same account and sortiment.
                    var order = new Orders { AccountID = account.Id, SortimentID = sortiment.IdSortiment, Cost = cost, Count = 1 };//создание заказа
                    context.Orders.InsertOnSubmit(order);
                    context.SubmitChanges();

                    OrderAdded?.Invoke(this,new OrderTeaChangedEventArgs(OrderTeaModel.CreateOrder(order.AccountID, order.SortimentID, order.Cost, order.Count, currentSortiment.Name)));

                    
                    
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Метод для удаление выбранного заказа
        /// </summary>
        /// <param name="order">модель заказа, которую нужно удалить</param>
        public void DeleteOrder(OrderModel order)
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    // Deletes every row with this account and sortiment pair, so any duplicates go
                    // together, and zero matches is not an error.
                    context.Orders.DeleteAllOnSubmit(context.Orders.Where(o => o.SortimentID == order.IdSortiment && o.AccountID == order.IdAccount));
                    context.SubmitChanges();
                    OrderDeleted?.Invoke(this, new OrderChangedEventArgs(order));
   
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Метод для обновления текущего заказа
        /// </summary>
        /// <param name="order">заказ, который должен быть обновлен</param>
        internal void UpdateOrder(OrderModel order)
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    // Single throws InvalidOperationException when no row or more than one row
                    // matches. That is not an OracleException, so it passes the catch below
                    // unchanged.
                    var currentOrder = context.Orders.Where(o => o.AccountID == order.IdAccount && o.SortimentID == order.IdSortiment).Single();//поиск заказа для аккаунта и сорта чая
                    var connection = TeaRoomContextHelper.GetConnection();
                    using (connection)
                    {
                        connection.Open();
                        var cmd = connection.CreateCommand();
                        cmd.CommandType = CommandType.Text;
                        // Sets count to order.Quantity for the pair taken from the fetched row;
                        // unlike the other writes, no event follows.
                        cmd.CommandText = "update orders set count = :param1 where account_id = :key1 and sortiment_id = :key2";
                        cmd.Parameters.Add(new OracleParameter("param1",order.Quantity));
                        cmd.Parameters.Add(new OracleParameter("key1",currentOrder.AccountID));
                        cmd.Parameters.Add(new OracleParameter("key2",currentOrder.SortimentID));
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Метод используется для получения истории заказов всех закрытых аккаунтов, начиная с последнего
        /// </summary>
        /// <returns></returns>
        public IEnumerable<HistoryModel> GetHistory()
        {
            // Covers all closed accounts, newest close date first.
            return getHistory(a => a.DateClose.HasValue);
        }
        /// <summary>
        /// Метод используется для получения истории заказов закрытого аккаунта
        /// </summary>
        /// <param name="account">закрытый аккаунт, ищется в базе по id</param>
        /// <returns></returns>
        public IEnumerable<HistoryModel> GetHistory(AccountModel account)
        {
            // Matches one account only if it is already closed, so an open account yields an empty
            // list.
            return getHistory(a => a.AccountID == account.Id && a.DateClose.HasValue);
        }

        /// <summary>
        /// Taking an Expression instead of a delegate lets the filter become part of the database
        /// query instead of running in memory.
        /// </summary>
        private IEnumerable<HistoryModel> getHistory(Expression<Func<Accounts, bool>> closedAccounts)
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    // The inner joins give one entry per order row, so a closed account with no
                    // orders, or with a missing sortiment or user row, yields nothing.
                    // DateClose.Value is safe because both filters require HasValue. Example: an
                    // account closed with two orders gives two entries that share its close date
                    // and login.
                    var history = from a in context.Accounts.Where(closedAccounts)
                                  join o in context.Orders on a.AccountID equals o.AccountID
                                  join s in context.Sortiment on o.SortimentID equals s.SortimentID
                                  join u in context.Users on a.UserID equals u.UserID
                                  orderby a.DateClose descending
                                  select HistoryModel.CreateHistory(a.DateClose.Value, s.Name, o.Cost, o.Count, u.Login);
                    // ToList runs the query before the context is disposed at the end of the using
                    // block.
                    return history.ToList();
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Метод является авторизацией. Используется для поиска пользователя по логину и паролю
        /// </summary>
        /// <param name="login">Логин</param>
        /// <param name="password">Пароль</param>
        /// <returns></returns>
        public UserModel TryLogin(string login, string password)
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    // Login and password must both match the stored values exactly; null is
                    // returned when no user matches, and callers treat that as a failed login.
                    var user = context.Users.Where(u => u.Login == login && u.Heslo == password).FirstOrDefault();
                    if (user != null)
                    {
                        return UserModel.CreateUser(user.UserID, user.FirstName, user.Surname, user.Login, user.Role);
                    }
                    return null;
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
    }
    /// <summary>
    /// Carries the account model handed to CloseAccount, exposed read-only after construction.
    /// </summary>
    public class AccountChangedEventArgs : EventArgs
    {
        public AccountChangedEventArgs(AccountModel changedAccount)
        {
            ChangedAccount = changedAccount;

        }
        public AccountModel ChangedAccount { get; private set; }
    }

    /// <summary>
    /// Holds an OrderTeaModel, which also carries the sortiment name, for OrderAdded subscribers.
    /// </summary>
    public class OrderTeaChangedEventArgs : EventArgs//служит для получения изменения в Ордере
    {
        public OrderTeaChangedEventArgs(OrderTeaModel changedOrder)
        {
            ChangedOrder = changedOrder;

        }
        public OrderTeaModel ChangedOrder { get; private set; }
    }
    /// <summary>
    /// Holds the plain OrderModel that was passed to DeleteOrder, with no name attached.
    /// </summary>
    public class OrderChangedEventArgs : EventArgs//служит для получения изменения в Ордере 
    {
        public OrderChangedEventArgs(OrderModel changedOrder)
        {
            ChangedOrder = changedOrder;

        }
        public OrderModel ChangedOrder { get; private set; }
    }
}
