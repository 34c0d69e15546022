/*
 * Drives the repositories and view models end to end against the seeded database: sign-in, table
 * colours and status changes through the mediator, opening and closing an account, editing a bill,
 * and the history list. Each test creates its own uniquely named table, so it neither touches the
 * seeded tables nor collides with rows left by earlier runs. xUnit builds a new class instance for
 * each test, so handlers added to _accounts' events do not carry over into another test.
 */
using System.Linq;
using TeaRoomMVVM.DataAccess;
using TeaRoomMVVM.Messages;
using TeaRoomMVVM.Models;
using TableStatus = TeaRoomMVVM.Models.TableStatus;
using TeaRoomMVVM.ViewModels;
using Xunit;

namespace TeaRoomMVVM.Tests
{
    public class WorkflowTests
    {
        private readonly AccountRepository _accounts = new AccountRepository();

        [Fact]
        public void SignInFindsTheUserOnlyWithTheRightPassword()
        {
            // "spravce" and "obsluha" are seeded logins whose passwords equal their names. Only
            // the first has the privilege, and a wrong password gives null rather than an
            // exception.
            var user = _accounts.TryLogin("spravce", "spravce");

            Assert.Equal("Jana", user.Firstname);
            Assert.Equal("Nováková", user.Lastname);
            Assert.Equal("spravce", user.Username);
            Assert.True(UserModel.hasUserPrivilege(user));
            Assert.False(UserModel.hasUserPrivilege(_accounts.TryLogin("obsluha", "obsluha")));
            Assert.Null(_accounts.TryLogin("spravce", "obsluha"));
        }

        [Fact]
        public void TablesAreColouredByStatusAndTheSelectedOneTakesAStatusMessage()
        {
            var name = Database.UniqueName();
            var tableId = Database.NewTable(name);
            var tables = new AllTablesViewModel(new TableRepository());
            var sink = new SelectedTableSink();
            // The sink is registered on the view model's own Mediator, so a SelectedTableModel
            // message sent there reaches OnSelected.
            tables.Mediator.Register(sink);

            // Tables from earlier test runs stay in the database under the "Testovací" prefix. The
            // seeded four are found by excluding that prefix, and all of them must show as closed,
            // which is red.
            var seeded = tables.AllTables.Where(t => !t.Name.StartsWith("Testovací")).ToList();
            Assert.Equal(new[] { "Stůl 1", "Stůl 2", "Stůl 3", "Stůl 4" }, seeded.Select(t => t.Name).OrderBy(n => n));
            Assert.All(seeded, t => Assert.Equal("red", t.Color));

            var table = tables.AllTables.Single(t => t.Name == name);
            tables.SelectedTable = table;
            table.IsSelected = true;
            // After the table is selected, the sink must hold the model with the id that
            // Database.NewTable returned.
            Assert.Equal(tableId, sink.Selected.Id);

            // A status message with open must both recolour the selected table to lime and be
            // stored. A fresh TableRepository reads the status back to prove it was stored.
            tables.Mediator.NotifyColleagues(MediatorMessages.StatusChangedTableModel, TableStatus.open);

            Assert.Equal("lime", table.Color);
            Assert.Equal(TableStatus.open, new TableRepository().GetTables().Single(t => t.Id == tableId).Status);
            tables.SelectedTable = null;
        }

        [Fact]
        public void AnAccountOpensOnceOnAFreeTableAndCloses()
        {
            var tableId = Database.NewTable(Database.UniqueName());
            var userId = Database.UserId("obsluha");
            AccountModel closed = null;
            _accounts.AccountClosed += (s, e) => closed = e.ChangedAccount;

            var account = _accounts.CreateNewAccount(tableId, userId);

            Assert.True(account.Id > 0);
            // A second account on a table whose account is still open is refused with null, not an
            // exception.
            Assert.Null(_accounts.CreateNewAccount(tableId, userId));
            Assert.Equal(account.Id, _accounts.GetTableAccount(tableId).Id);

            _accounts.CloseAccount(account);

            Assert.Same(account, closed);
            // Closing raises AccountClosed with the same object and leaves the table without an
            // open account.
            Assert.Null(_accounts.GetTableAccount(tableId));
        }

        [Fact]
        public void TheBillListsChangesAndDeletesOrders()
        {
            var account = _accounts.CreateNewAccount(Database.NewTable(Database.UniqueName()), Database.UserId("obsluha"));
            // Orders are written directly with SQL, copying the current unit cost from sortiment.
            // With Assam at 50 and Sencha at 60, sorting by cost gives costs 50 and 60 with
            // quantities 2 and 1, so orders[1] is Sencha.
            Database.AddOrder(account.Id, "Sencha", 1);
            Database.AddOrder(account.Id, "Assam", 2);
            OrderModel deleted = null;
            _accounts.OrderDeleted += (s, e) => deleted = e.ChangedOrder;

            var orders = _accounts.GetOrders(account.Id).OrderBy(o => o.Cost).ToList();
            Assert.Equal(new[] { 50m, 60m }, orders.Select(o => o.Cost));
            Assert.Equal(new[] { 2m, 1m }, orders.Select(o => o.Quantity));

            var sencha = orders[1];
            sencha.Quantity = 3;
            _accounts.UpdateOrder(sencha);
            // The changed quantity must be stored. It is read back through a new query, matched by
            // sortiment id.
            Assert.Equal(3m, _accounts.GetOrders(account.Id).Single(o => o.IdSortiment == sencha.IdSortiment).Quantity);

            _accounts.DeleteOrder(sencha);
            // DeleteOrder raises OrderDeleted with the very object passed in, and only the Assam
            // order remains.
            Assert.Same(sencha, deleted);
            Assert.Equal(Database.SortimentId("Assam"), _accounts.GetOrders(account.Id).Single().IdSortiment);

            // The remaining order is deleted through a second repository, not the one that loaded
            // it, so deletion must work from the model's data alone.
            new AccountRepository().DeleteOrder(orders[0]);
            Assert.Empty(_accounts.GetOrders(account.Id));
        }

        [Fact]
        public void AClosedAccountGoesToTheTopOfTheHistory()
        {
            var userId = Database.UserId("obsluha");
            var older = _accounts.CreateNewAccount(Database.NewTable(Database.UniqueName()), userId);
            Database.AddOrder(older.Id, "Assam", 1);
            _accounts.CloseAccount(older);
            var history = new HistoryViewModel(_accounts);
            // The older account is closed before this forwarding handler exists, so only the newer
            // account's close is sent to the history view model as a ClosedAccountModel message.
            _accounts.AccountClosed += (s, e) => history.Mediator.NotifyColleagues(MediatorMessages.ClosedAccountModel, e.ChangedAccount);
            var newer = _accounts.CreateNewAccount(Database.NewTable(Database.UniqueName()), userId);
            Database.AddOrder(newer.Id, "Sencha", 2);

            _accounts.CloseAccount(newer);

            var top = history.History.First();
            // The newest entry must sit at the top: Sencha with unit cost 60, quantity 2 and the
            // waiter's login.
            Assert.Equal(new object[] { "Sencha", 60m, 2m, "obsluha" }, new object[] { top.Name, top.Cost, top.Quantity, top.Username });
            var all = _accounts.GetHistory().ToList();
            // GetHistory must list entries newest first. The older Assam entry must come later
            // with a strictly earlier date, which needs the two closes to get distinct timestamps.
            Assert.Equal(all.Select(h => h.Date).OrderByDescending(d => d), all.Select(h => h.Date));
            Assert.Equal(top.Date, all[0].Date);
            Assert.Contains(all.Skip(1), h => h.Name == "Assam" && h.Date < top.Date);
        }

        /// <summary>
        /// Mediator.Register finds OnSelected by its MediatorMessageSink attribute, so this private
        /// nested class needs no other wiring.
        /// </summary>
        private class SelectedTableSink
        {
            public TableModel Selected { get; private set; }

            [MediatorMessageSink(MediatorMessages.SelectedTableModel, ParameterType = typeof(TableModel))]
            public void OnSelected(TableModel table)
            {
                Selected = table;
            }
        }
    }
}
