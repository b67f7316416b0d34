// Test helper, compiled into each test project that uses the database: every test leaves the database as it found it, so that
// each test and each test assembly starts from the database as shipped (db/setup-db.sh), in whatever order they run.
using System.Reflection;
using Npgsql;
using Xunit.Sdk;

[assembly: Tests.Shared.ShippedDatabase]

namespace Tests.Shared
{
    /// <summary>
    /// Before the assembly's first test, each table of the test database (WINRECS_TEST_DB, WINRECS_PGDATABASE or winrecs) is copied
    /// into the schema test_shipped, and a trigger notes every table a statement changes. After each test, the tables it changed get
    /// their copied rows back, and the tables it created are dropped. When the assembly ends, the copies and triggers go.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class ShippedDatabaseAttribute : BeforeAfterTestAttribute
    {
        private static readonly object Gate = new object();
        private static bool prepared;
        private static int running;

        // xunit makes this attribute for each test before it makes the test's class, whose constructor may already add rows.
        public ShippedDatabaseAttribute()
        {
            lock (Gate)
            {
                if (prepared)
                {
                    return;
                }
                prepared = true;
                // A snapshot left by an assembly that was stopped is the database as that assembly found it: restore it first.
                Run("do $$ begin if to_regclass('test_shipped.changed') is not null then perform test_shipped.restore(); " +
                    "drop schema test_shipped cascade; end if; end $$");
                Run("create schema test_shipped; create table test_shipped.changed (name text primary key); " +
                    "create function test_shipped.note() returns trigger language plpgsql as $f$ begin " +
                    "  insert into test_shipped.changed values (TG_TABLE_NAME) on conflict do nothing; return null; end $f$; " +
                    "create function test_shipped.restore() returns void language plpgsql as $f$ declare t text; c text; begin " +
                    "  set local session_replication_role = replica; " +
                    "  for t in select name from test_shipped.changed loop " +
                    "    select string_agg(quote_ident(column_name), ', ' order by ordinal_position) into c from information_schema.columns " +
                    "      where table_schema = 'public' and table_name = t and is_generated = 'NEVER'; " +
                    "    execute format('delete from public.%I', t); " +
                    "    execute format('insert into public.%I (%s) overriding system value select %s from test_shipped.%I', t, c, c, t); end loop; " +
                    "  for t in select p.tablename from pg_tables p where p.schemaname = 'public' and to_regclass(format('test_shipped.%I', p.tablename)) is null loop " +
                    "    execute format('drop table public.%I cascade', t); end loop; " +
                    "  delete from test_shipped.changed; end $f$; " +
                    "do $$ declare t text; begin for t in select tablename from pg_tables where schemaname = 'public' loop " +
                    "  execute format('create table test_shipped.%I as table public.%I', t, t); " +
                    "  execute format('create trigger test_shipped_note after insert or update or delete or truncate on public.%I for each statement execute function test_shipped.note()', t); " +
                    "end loop; end $$");
                // A domain that ends while a test still runs (a thread's unhandled exception) leaves the snapshot to the next start.
                EventHandler drop = (sender, e) => { if (running == 0) Run("do $$ begin if to_regclass('test_shipped.changed') is not null then perform test_shipped.restore(); " +
                                                       "drop schema test_shipped cascade; end if; end $$"); };
                AppDomain.CurrentDomain.DomainUnload += drop;
                AppDomain.CurrentDomain.ProcessExit += drop;
            }
        }

        public override void Before(MethodInfo methodUnderTest) => System.Threading.Interlocked.Increment(ref running);

        public override void After(MethodInfo methodUnderTest)
        {
            try { Run("select test_shipped.restore()"); }
            finally { System.Threading.Interlocked.Decrement(ref running); }
        }

        private static void Run(string sql)
        {
            string database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? Environment.GetEnvironmentVariable("WINRECS_PGDATABASE") ?? "winrecs";
            var settings = new NpgsqlConnectionStringBuilder
            {
                Host = Environment.GetEnvironmentVariable("WINRECS_PGHOST") ?? "localhost",
                Port = int.Parse(Environment.GetEnvironmentVariable("WINRECS_PGPORT") ?? "5432"),
                Username = Environment.GetEnvironmentVariable("WINRECS_PGUSER") ?? "winrecs",
                Password = Environment.GetEnvironmentVariable("WINRECS_PGPASSWORD") ?? "winrecs",
                Database = database,
                Pooling = false,
                CommandTimeout = 300,
            };
            using (var connection = new NpgsqlConnection(settings.ToString()))
            using (var command = new NpgsqlCommand("set lock_timeout = '20s'; " + sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
