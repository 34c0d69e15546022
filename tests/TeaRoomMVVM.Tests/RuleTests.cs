/*
 * Checks three edge rules, partly against the shared test database and partly in memory. A failed
 * foreign key from CreateNewAccount must reach the caller as an exception whose message names the
 * foreign key. Status text "0" must give an open table and any other text a closed one. A message
 * that nobody registered for must pass without error.
 */
using System;
using TeaRoomMVVM.DataAccess;
using TeaRoomMVVM.Messages;
using TeaRoomMVVM.Models;
using TableStatus = TeaRoomMVVM.Models.TableStatus;
using Xunit;

namespace TeaRoomMVVM.Tests
{
    public class RuleTests
    {
        [Fact]
        public void ADatabaseErrorReachesTheCallerAsException()
        {
            var tableId = Database.NewTable(Database.UniqueName());

            // Assert.Throws matches the exact type, so this passes only if the repository throws a
            // plain Exception rather than the OracleException of the client. User id -1 is
            // expected to break the foreign key.
            var error = Assert.Throws<Exception>(() => new AccountRepository().CreateNewAccount(tableId, -1));

            Assert.Contains("foreign key", error.Message);
        }

        [Theory]
        [InlineData("0", TableStatus.open)]
        [InlineData("1", TableStatus.closed)]
        [InlineData("neznámý", TableStatus.closed)]
        public void TableStatusIsReadFromItsText(string status, TableStatus expected)
        {
            Assert.Equal(expected, TableModel.CreateTable(1, "Stůl", status).Status);
        }

        [Fact]
        public void AMessageWithNoSinkIsDropped()
        {
            new Mediator().NotifyColleagues("ZadnyPrijemce", 1);
        }
    }
}
