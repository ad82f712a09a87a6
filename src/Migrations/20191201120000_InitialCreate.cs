/*
 * Creates the LocalSalesOrders table on upgrade and drops it on downgrade. Entity Framework Core
 * runs Up or Down when this migration, known by its Migration attribute, is applied to or reverted
 * from the database behind ApplicationDBContext.
 */
using System;
using EvraDor.Data;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace EvraDor.Migrations
{
    /// <summary>
    /// Creates LocalSalesOrders as ApplicationDBContextModelSnapshot describes it.
    /// </summary>
    [DbContext(typeof(ApplicationDBContext))]
    [Migration("20191201120000_InitialCreate")]
    public partial class InitialCreate : Migration
    {
        /// <summary>
        /// Every non-nullable column has no default value, so each inserted row must carry
        /// GlobalId, both dates, Status, the id columns and both amounts. The string columns may be
        /// left null.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // LocalId is a 64-bit key that SQLite autoincrements. DateTime and decimal values are
            // stored as TEXT because SQLite has no native type for them, so raw SQL sees those
            // columns as text.
            migrationBuilder.CreateTable(
                name: "LocalSalesOrders",
                columns: table => new
                {
                    LocalId = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    GlobalId = table.Column<int>(type: "INTEGER", nullable: false),
                    NoteInt = table.Column<string>(type: "TEXT", nullable: true),
                    VoucherNr = table.Column<string>(type: "TEXT", nullable: true),
                    Note = table.Column<string>(type: "TEXT", nullable: true),
                    ExtId = table.Column<string>(type: "TEXT", nullable: true),
                    DateToOrder = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    Payment = table.Column<int>(type: "INTEGER", nullable: false),
                    Delivery = table.Column<int>(type: "INTEGER", nullable: false),
                    Warehouse = table.Column<int>(type: "INTEGER", nullable: false),
                    ID_DeliveryAddress = table.Column<int>(type: "INTEGER", nullable: false),
                    ExtId_Payment = table.Column<string>(type: "TEXT", nullable: true),
                    ExtId_Delivery = table.Column<string>(type: "TEXT", nullable: true),
                    ExtId_DeliveryAddress = table.Column<string>(type: "TEXT", nullable: true),
                    ExtId_Warehouse = table.Column<string>(type: "TEXT", nullable: true),
                    DateCreated = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Ico = table.Column<string>(type: "TEXT", nullable: true),
                    Dic = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    Street = table.Column<string>(type: "TEXT", nullable: true),
                    Zipcode = table.Column<string>(type: "TEXT", nullable: true),
                    TotalAmountVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    TotalAmount = table.Column<decimal>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key covers LocalId alone, and GlobalId gets no uniqueness
                    // constraint here.
                    table.PrimaryKey("PK_LocalSalesOrders", x => x.LocalId);
                });
        }

        /// <summary>
        /// Dropping the table removes all its rows along with it, undoing Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "LocalSalesOrders");
        }
    }
}
