using EvraDor.Synchronizator.Classes;
using EvraDor.Synchronizator.Models;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using System;

namespace EvraDor.Data
{
    class ApplicationDBContext : DbContext
    {
        const bool bSIMPLE = true;
        string defaultConnectionString = "Data Source=local.db";

        public DbSet<eis_salesorder> LocalSalesOrders { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            string connstring = defaultConnectionString;
            string dbPass = null;
            // Without SG.Config, the context uses local.db, relative to the working directory,
            // with no password.
            if (!Object.Equals(null, SG.Config))
            {
                connstring = SG.Config.Local_Individual.getDBConnectionstring(bSIMPLE);
                dbPass = SG.Config.Private.DBPassword;
            }

            // The password is set through the builder, so it is applied when the connection opens.
            var connectionStringBuilder = new SqliteConnectionStringBuilder(connstring) { Password = dbPass };
            var connection = new SqliteConnection(connectionStringBuilder.ConnectionString);
            // The connection is opened here, so EF Core receives it already open and does not open
            // it for each operation; the context owns it and disposes it with itself.
            connection.Open();
            optionsBuilder.UseSqlite(connection, true);                   
            base.OnConfiguring(optionsBuilder);
        }
    }
}
