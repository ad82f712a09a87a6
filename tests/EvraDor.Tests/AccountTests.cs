/*
 * Checks that DB_MSSQL.getOSAccounts returns an empty collection when the test opens no
 * connection.
 */
using Xunit;

namespace EvraDor.Tests
{
    public class AccountTests
    {
        [Fact]
        public void AccountsReadWithoutAnOpenConnectionAreAnEmptyList()
        {
            Assert.Empty(DB_MSSQL.getOSAccounts());
        }
    }
}
