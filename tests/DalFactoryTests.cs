/*
 * Checks which data layer DALFactory returns for a connection string or a DALType, and that
 * strings it cannot classify make it throw.
 */
using System;
using Fenrofen.DAL;
using Xunit;

namespace PellaNex.Tests
{
    // 003: the provider is chosen from the connection string's keys.
    public class DalFactoryTests
    {
        [Fact]
        public void ProviderChosenFromConnectionString()
        {
            Assert.IsType<DALOleDb>(DALFactory.GetDataLayer("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=a.dat;"));
            // The trailing semicolon is optional.
            Assert.IsType<DALOleDb>(DALFactory.GetDataLayer("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=a.dat"));
            // Spaces after the separators are tolerated; Server with Database selects the
            // SqlClient layer.
            Assert.IsType<DALSqlClient>(DALFactory.GetDataLayer("Server=x; Database=y;"));
            Assert.IsType<DALOleDb>(DALFactory.GetDataLayer(DALType.OleDbType));
        }

        [Fact]
        public void MalformedOrUnknownConnectionStringsThrow()
        {
            // Assert.Throws needs exactly System.Exception; a Server without Database, and a pair
            // holding two '=' signs, both fail.
            Assert.Throws<Exception>(() => DALFactory.GetDataLayer("Server=x;User=y;"));
            Assert.Throws<Exception>(() => DALFactory.GetDataLayer("Server=x;A=b=c;Database=y;"));
        }
    }
}
