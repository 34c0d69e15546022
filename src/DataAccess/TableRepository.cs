/*
 * Reads every table row once, at construction, into TableModel objects and hands out copies of
 * that cached list. Status changes are written straight to the database through a new context each
 * call, and UpdateTableStatus leaves the cached list untouched. Oracle errors surface as a plain
 * Exception carrying only the message.
 */
using DbLinq.Data.Linq;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using TeaRoomMVVM.Models;

namespace TeaRoomMVVM.DataAccess
{
    public class TableRepository
    {
        private readonly IEnumerable<TableModel> _tables;

        public TableRepository()
        {
            _tables = loadTables();
        }

        public IEnumerable<TableModel> GetTables()
        {
            // A new list each call keeps callers from adding to or removing from the cached
            // collection.
            return new List<TableModel>(_tables);
        }

        public void UpdateTableStatus(TableModel table)
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    var oTable = from te in context.Tables
                                 where te.TableID == table.Id
                                 select te;
                    // First throws InvalidOperationException when no row has this id, which
                    // escapes the OracleException handler. The enum is stored as its integer text,
                    // so a status valued 2 becomes "2".
                    oTable.First().Status = ((int)table.Status).ToString();
                    context.SubmitChanges();
                }
                catch (OracleException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }

        private IEnumerable<TableModel> loadTables()
        {
            using (TeaRoomContext context = TeaRoomContextHelper.CreateDataContext())
            {
                try
                {
                    var ts = from t in context.Tables select t;
                    IList<TableModel> list = new List<TableModel>();
                    // Enumerating here runs the query while the context is still open, so the
                    // returned list is fully filled before disposal.
                    foreach (var tb in ts)
                    {
                        TableModel table = TableModel.CreateTable(tb.TableID, tb.Name, tb.Status);
                        list.Add(table);
                    }
                    return list;
                }
                catch (OracleException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }
    }
}
