/*
 * Entity Framework Core model snapshot for ApplicationDBContext. It records the shape of its one
 * entity, eis_salesorder, stored in the LocalSalesOrders table with INTEGER and TEXT store types.
 * Migration tooling compares the current model against this snapshot to work out what the next
 * migration must change, so it has to stay in step with the entity class. Editing it by hand
 * changes what the next generated migration contains.
 */
using System;
using EvraDor.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace EvraDor.Migrations
{
    [DbContext(typeof(ApplicationDBContext))]
    partial class ApplicationDBContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Annotates the snapshot with the EF Core version that wrote it; this does not change
            // the schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.0.1");

            modelBuilder.Entity("EvraDor.Synchronizator.Models.eis_salesorder", b =>
                {
                    // LocalId is generated by the database on insert. GlobalId, further down, is
                    // an ordinary int column with no key role.
                    b.Property<long>("LocalId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // String properties carry no IsRequired, so their columns accept null.
                    // Non-nullable value-type properties such as Delivery and Status are required.
                    b.Property<string>("City")
                        .HasColumnType("TEXT");

                    // DateTime values go into TEXT columns, and the provider converts them to and
                    // from text on every read and write.
                    b.Property<DateTime>("DateCreated")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("DateToOrder")
                        .HasColumnType("TEXT");

                    b.Property<int>("Delivery")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Dic")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExtId")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExtId_Delivery")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExtId_DeliveryAddress")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExtId_Payment")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExtId_Warehouse")
                        .HasColumnType("TEXT");

                    b.Property<int>("GlobalId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ID_DeliveryAddress")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Ico")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<string>("Note")
                        .HasColumnType("TEXT");

                    b.Property<string>("NoteInt")
                        .HasColumnType("TEXT");

                    b.Property<int>("Payment")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Street")
                        .HasColumnType("TEXT");

                    // Both decimal amounts are kept in TEXT columns, the same as the dates.
                    b.Property<decimal>("TotalAmount")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("TotalAmountVat")
                        .HasColumnType("TEXT");

                    b.Property<string>("VoucherNr")
                        .HasColumnType("TEXT");

                    b.Property<int>("Warehouse")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Zipcode")
                        .HasColumnType("TEXT");

                    // Makes LocalId the primary key, the same column whose value is generated on
                    // add.
                    b.HasKey("LocalId");

                    // The table name differs from the entity class name, so raw SQL has to use
                    // LocalSalesOrders.
                    b.ToTable("LocalSalesOrders");
                });
#pragma warning restore 612, 618
        }
    }
}
