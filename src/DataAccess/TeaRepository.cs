/*
 * Keeps an in-memory catalog of teas, built by joining the Sortiment and Tea tables, plus lists of
 * tea types and countries, all loaded once when the repository is constructed. GetAllTea serves
 * the cached catalog, while GetTea queries the database directly. SaveTea chooses insert or update
 * by whether a cached entry has the same sortiment id. Insert and delete go through a LINQ to SQL
 * data context, update runs raw Oracle commands, and each raises its event after the database work
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using Oracle.ManagedDataAccess.Client;
using TeaRoomMVVM.Models;

namespace TeaRoomMVVM.DataAccess
{
	internal class TeaRepository
	{
        /// <summary>
        /// Filled by the constructor, appended to by insertTea and shrunk by deleteTea; SaveTea
        /// reads it to choose between insert and update.
        /// </summary>
        private readonly IList<TeaModel> _teaCatalog;
        private readonly IEnumerable<string> _teaTypes;
        private readonly IEnumerable<string> _teaCountries;
	    /// <summary>
	    /// Each event fires only after the database statements have run without throwing, and
	    /// carries the affected model.
	    /// </summary>
	    public event EventHandler<TeaChangedEventArgs> TeaAdded;
	    public event EventHandler<TeaChangedEventArgs> TeaUpdated;
	    public event EventHandler<TeaChangedEventArgs> TeaDeleted;

        /// <summary>
        /// Runs three separate queries, so the database must be reachable at construction; any
        /// OracleException escapes as a plain Exception.
        /// </summary>
        public TeaRepository()
	    {
            _teaCatalog = loadTeaCatalog();
            _teaTypes = loadTeaTypes();
            _teaCountries = loadTeaCountires();
	    }

	    /// <summary>
	    /// Reads straight from the database rather than the cache. It returns null when no row
	    /// matches. If several sortiment rows share the tea id, FirstOrDefault picks one with no
	    /// ordering. A null Cost becomes 0 through GetValueOrDefault.
	    /// </summary>
	    public TeaModel GetTea(decimal tea_id)
	    {
	        using (var ctx = TeaRoomContextHelper.CreateDataContext())
	        {
	            try
	            {
	                var teaRow = (from s in ctx.Sortiment
	                    join t in ctx.Tea on s.TeaID equals t.TeaID
	                    where s.TeaID == tea_id
	                    select new
	                    {
	                        s.SortimentID,
	                        t.TeaID,
	                        s.Name,
	                        t.TYP,
	                        t.Zeme,
	                        t.FullDescription,
	                        t.Image,
	                        s.Cost,
	                    }).FirstOrDefault();

	                return teaRow != null
	                    ? TeaModel.CreateTea(teaRow.SortimentID, teaRow.TeaID, teaRow.Name, teaRow.TYP, teaRow.Zeme,
	                        teaRow.FullDescription, TeaModel.ImageConvert(teaRow.Image),
	                        teaRow.Cost.GetValueOrDefault())
	                    : null;
	            }
	            catch (OracleException e)
	            {
	                // Callers receive a plain Exception holding only the Oracle message; the
	                // OracleException is not attached as the inner exception.
	                throw new Exception(e.Message);
	            }

	        }
	    }

        public IEnumerable<TeaModel> GetAllTea()
		{
			// Returns a new list, so adding to or removing from the result leaves the cached list
			// unchanged.
			return new List<TeaModel>(_teaCatalog);
		}

        public IEnumerable<string> GetTeaTypes()
		{
            return _teaTypes;
		}

        public IEnumerable<string> GetTeaCountries()
        {
            return _teaCountries;
        }

		public void SaveTea(TeaModel tea)
		{
            if(tea == null) throw new ArgumentNullException("tea");

            // For example, if the cache holds an entry with IdSortiment 5, saving a model with
            // IdSortiment 5 updates it. A model whose IdSortiment matches no cached entry is
            // inserted.
            if (_teaCatalog.Where(t => t.IdSortiment == tea.IdSortiment).Select(t => t).Count() > 0)
            {
                updateTea(tea);
            }
            else
            {
                insertTea(tea);
            }
		}


		public void DeleteTea(TeaModel tea)
		{
			if(tea == null) 
				throw new ArgumentNullException("tea");
           
            deleteTea(tea);
		}


        private IList<TeaModel> loadTeaCatalog()
		{
            using (var ctx = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    IList<TeaModel> teas = new List<TeaModel>();
                    // Sorted by name at load only; insertTea appends new teas at the end, so the
                    // cache does not stay sorted.
                    var catalog = from s in ctx.Sortiment
                        join t in ctx.Tea on s.TeaID equals t.TeaID
                        orderby s.Name
                        select new
                        {
                            s.SortimentID,
                            t.TeaID,
                            s.Name,
                            t.TYP,
                            t.Zeme,
                            t.FullDescription,
                            t.Image,
                            s.Cost,
                        };

                    foreach (var teaRow in catalog)
                    {
                        var tea = TeaModel.CreateTea(teaRow.SortimentID, teaRow.TeaID, teaRow.Name, teaRow.TYP, teaRow.Zeme,
                            teaRow.FullDescription, TeaModel.ImageConvert(teaRow.Image),
                            teaRow.Cost.GetValueOrDefault());

                        teas.Add(tea);
                    }
                    
                    return teas;
                }
                catch (OracleException e)
                {
                    throw new Exception(e.Message);
                }

            }
		}

        private IEnumerable<string> loadTeaTypes()
        {
            using (var ctx = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    IList<string> types = new List<string>();
                    // Reads every TypCaje row and keeps only its TYP text, in database order.
                    var typesOfCaja = from t in ctx.TypCaje select t;
                    foreach (var typ in typesOfCaja)
                    {
                        types.Add(typ.TYP);
                    }
                    return types;
                }
                catch (OracleException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }

        private IEnumerable<string> loadTeaCountires()
        {
            using (var ctx = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    IList<string> countires = new List<string>();
                    // Reads every ZemePuvodu row and keeps only its Zeme text.
                    var countiresOfCaja = from t in ctx.ZemePuvodu select t;
                    foreach (var country in countiresOfCaja)
                    {
                        countires.Add(country.Zeme);
                    }
                    return countires;
                }
                catch (OracleException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }

        private void insertTea(TeaModel tea)
		{
            using (var ctx = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    var image = TeaModel.ImageToByte(tea.Image);
                    var insertTea = new Tea()
                        {
                            Name = tea.Name,
                            TYP = tea.Type,
                            Zeme = tea.Country,
                            FullDescription = tea.Description,
                            Image = image
                        };
                    // The Tea row is submitted on its own first because the Sortiment row below
                    // uses insertTea.TeaID as its foreign key, so that key must be set by the time
                    // this submit finishes.
                    ctx.Tea.InsertOnSubmit(insertTea);
                    ctx.SubmitChanges();

                    var insertSortiment = new Sortiment()
                        {
                            Name = tea.Name,
                            Cost = tea.Cost,
                            TeaID = insertTea.TeaID
                        };
                    ctx.Sortiment.InsertOnSubmit(insertSortiment);
                    ctx.SubmitChanges();

                    // Builds the model from the stored entities rather than the input, so the
                    // cached copy carries the ids assigned by the database.
                    var insertedTea = TeaModel.CreateTea(insertSortiment.SortimentID,
                        insertTea.TeaID, insertSortiment.Name, insertTea.TYP, insertTea.Zeme,
                        insertTea.FullDescription, TeaModel.ImageConvert(insertTea.Image),
                        insertSortiment.Cost.GetValueOrDefault());

                    // Once the tea is in the cache, a later SaveTea with the same sortiment id
                    // takes the update path.
                    _teaCatalog.Add(insertedTea);

                    TeaAdded?.Invoke(this, new TeaChangedEventArgs(insertedTea));
                }
                catch (OracleException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }


		private void updateTea(TeaModel tea)
		{
            // Uses a raw OracleConnection with bound parameters instead of the data context. Both
            // statements are keyed on tea_id, so every sortiment row for that tea gets the new
            // name and cost.
            using (var connection = TeaRoomContextHelper.GetConnection())
            {
                try
                {
                    var image = TeaModel.ImageToByte(tea.Image);
                    connection.Open();
                    OracleCommand command = connection.CreateCommand();
                    command.CommandType = System.Data.CommandType.Text;
                    // ODP.NET binds parameters by position unless BindByName is set, so the Add
                    // calls below must stay in the same order as the placeholders in this text.
                    command.CommandText = "UPDATE tea set name = :param1, typ = :param2, zeme = :param3, full_description = :param4 , image = :param5 where tea_id = :keyValue";
                    command.Parameters.Add(new OracleParameter("param1", tea.Name));
                    command.Parameters.Add(new OracleParameter("param2", tea.Type));
                    command.Parameters.Add(new OracleParameter("param3", tea.Country));
                    command.Parameters.Add(new OracleParameter("param4", tea.Description));
                    command.Parameters.Add(new OracleParameter("param5", image));
                    command.Parameters.Add(new OracleParameter("keyValue", tea.IdTea));
                    command.ExecuteNonQuery();
                    command.Dispose();
                    command = connection.CreateCommand();
                    command.CommandType = System.Data.CommandType.Text;
                    // Here the parameters follow this statement's own placeholder order: name,
                    // cost, then the key.
                    command.CommandText = "UPDATE sortiment set name = :param1, cost = :param2 where tea_id = :keyValue";
                    command.Parameters.Add(new OracleParameter("param1", tea.Name));
                    command.Parameters.Add(new OracleParameter("param2", tea.Cost));
                    command.Parameters.Add(new OracleParameter("keyValue", tea.IdTea));
                    command.ExecuteNonQuery();
                    command.Dispose();
                    connection.Close();

                    // Raises the event with the caller's model as passed in.
                    TeaUpdated?.Invoke(this, new TeaChangedEventArgs(tea));
                }
                catch (Exception)
                {
                    // Rethrows unchanged, so here an Oracle error keeps its OracleException type,
                    // unlike the other methods that wrap it.
                    throw;
                }
            }
        }
			
		private void deleteTea(TeaModel tea)
		{
            using (var ctx = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    // Queues the sortiment row first and then the tea row, both matched by id, and
                    // commits them in a single SubmitChanges.
                    ctx.Sortiment.DeleteAllOnSubmit(ctx.Sortiment.Where(s => s.SortimentID == tea.IdSortiment));
                    ctx.Tea.DeleteAllOnSubmit(ctx.Tea.Where(t => t.TeaID == tea.IdTea));
                    ctx.SubmitChanges();

                    // List.Remove matches by the element's Equals, so unless TeaModel overrides
                    // it, only the same instance held in the cache is removed.
                    _teaCatalog.Remove(tea);
                    TeaDeleted?.Invoke(this, new TeaChangedEventArgs(tea));
                }
                catch (OracleException e)
                {
                    throw new Exception(e.Message);
                }
                
            }
		}
	}
}
