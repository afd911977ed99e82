/*
 * Builds six fixed sets of column definitions for Entity Framework 6 code-first migrations, one
 * set per method, each from a ColumnBuilder the caller supplies. Each method has the
 * Func<ColumnBuilder, TColumns> shape that DbMigration.CreateTable accepts. Each hands its
 * ColumnModel objects by position to a generic constructor, so the argument order fixes the column
 * order. The methods share no state and create new column models on every call. All six sets begin
 * with a non-null integer identity column, and every date column is a non-null datetime2 with
 * precision 7.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;

    public sealed partial class InitialDatabase : DbMigration, IMigrationMetadata
    {
        private sealed partial class mq
        {
            /// <summary>
            /// Returns 13 columns: the identity key, a required string of at most 20 characters,
            /// two required timestamps, an optional string of at most 60 characters, two more
            /// required timestamps, one required integer and five integers that may be null.
            /// </summary>
            internal n<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cep(ColumnBuilder c)
            {
                // Every type argument of n is ColumnModel, so arguments are matched by position
                // alone; swapping two lines still compiles but changes which positions those
                // definitions occupy.
                return
                    new n<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                            c.Int(nullable: false, identity: true),
                            c.String(nullable: false,
                                maxLength: 20),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.String(
                                maxLength: 60),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.Int(nullable: false),
                            c.Int(),
                            c.Int(),
                            c.Int(),
                            c.Int(),
                            c.Int());
            }

            /// <summary>
            /// Returns 18 columns. Strings passed without maxLength have no length limit and map to
            /// nvarchar(max) on SQL Server: the third column and the five from the eighth to the
            /// twelfth. The three five-character strings differ only in that the middle one is
            /// required.
            /// </summary>
            internal o<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> ceq(ColumnBuilder c)
            {
                // Omitting nullable leaves IsNullable unset, and the SQL Server generator adds NOT
                // NULL only when nullable is false, so every column here without nullable: false
                // allows NULL.
                return
                    new o<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                            c.Int(nullable: false, identity: true),
                            c.String(nullable: false, maxLength: 255),
                            c.String(),
                            c.Int(nullable: false),
                            c.String(maxLength: 5),
                            c.String(nullable: false, maxLength: 5),
                            c.String(maxLength: 5),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.Int(nullable: false),
                            c.Int(),
                            c.Int(),
                            c.Int());
            }

            /// <summary>
            /// Smallest set, three columns: the identity key and two required strings with no
            /// length limit.
            /// </summary>
            internal q<ColumnModel, ColumnModel, ColumnModel> cer(ColumnBuilder c)
            {
                // identity: true marks the key as store-generated, so inserts leave its value to
                // the database.
                return
                    new q<ColumnModel, ColumnModel, ColumnModel>(
                            c.Int(nullable: false, identity: true),
                            c.String(nullable: false),
                            c.String(nullable: false));
            }

            /// <summary>
            /// Returns 17 columns. After the key come a required string of up to 100 characters,
            /// five unlimited strings, strings capped at 10 and 20 characters, and a required
            /// Boolean. A 255-character string sits between the first and second of three required
            /// datetime2 values. The set ends with a required, an optional and a required integer.
            /// </summary>
            internal r<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> ces(ColumnBuilder c)
            {
                // datetime2 with precision 7 keeps fractions of a second down to 100 nanoseconds,
                // finer than the older datetime type.
                return
                    new r<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                            c.Int(nullable: false, identity: true),
                            c.String(nullable: false, maxLength: 100),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(
                                maxLength: 10),
                            c.String(
                                maxLength: 20),
                            c.Boolean(nullable: false),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.String(
                                maxLength: 255),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.Int(nullable: false),
                            c.Int(),
                            c.Int(nullable: false));
            }

            /// <summary>
            /// Largest set, 20 columns. After the key come two required Booleans, one required
            /// unlimited string, ten optional unlimited strings and two required timestamps. It
            /// ends with four integers whose required flag alternates: required, optional,
            /// required, optional.
            /// </summary>
            internal u<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel> cet(ColumnBuilder c)
            {
                // Count check: 1 key + 2 Booleans + 1 + 10 strings + 2 timestamps + 4 integers =
                // 20, matching the twenty type arguments of u. Adding or removing a column here
                // needs a matching change to those type arguments.
                return
                    new u<ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                            c.Int(nullable: false, identity: true),
                            c.Boolean(nullable: false),
                            c.Boolean(nullable: false),
                            c.String(nullable: false),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.String(),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.DateTime(nullable: false,
                                precision: 7,
                                storeType: "datetime2"),
                            c.Int(nullable: false),
                            c.Int(),
                            c.Int(nullable: false),
                            c.Int());
            }

            /// <summary>
            /// Four columns: the identity key, two required unlimited strings and one optional
            /// integer.
            /// </summary>
            internal w<ColumnModel, ColumnModel, ColumnModel, ColumnModel> ceu(ColumnBuilder c)
            {
                // The final integer is the only nullable column in this set, because it is the
                // only one passed without nullable: false.
                return
                    new w<ColumnModel, ColumnModel, ColumnModel, ColumnModel>(
                            c.Int(nullable: false, identity: true),
                            c.String(nullable: false),
                            c.String(nullable: false),
                            c.Int());
            }
        }
    }
}
