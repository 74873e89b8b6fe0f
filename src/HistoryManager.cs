/*
 * Stores device readings in a SQLite file beside the executable, with one table per calendar month
 * named history_ plus the reading's year and two-digit month. Save creates the month table on
 * demand and then inserts a row. The queries turn a time range into the month starts it spans,
 * skip months that have no table, and filter each table through parameters. Export methods write
 * query results to CSV or an Excel workbook, and delete methods drop a month table or remove one
 * address's rows from it. Each database call opens its own connection inside a lock on one shared
 * object, so calls on one instance never overlap.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace FENDARIA
{
    /// <summary>
    /// Keeps no connection open between calls; its only state is the file path and the lock object.
    /// </summary>
    public class HistoryManager
    {
        /// <summary>
        /// The path is built from the application's base directory, so the same file is used
        /// whatever the current working directory is.
        /// </summary>
        private readonly string _dbPath =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device_history.db");
        /// <summary>
        /// Serialises database work within this instance only; other instances or processes that
        /// open the same file are not covered by it.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// Only the empty database file is created here; each month's table appears later, when
        /// Save first needs it.
        /// </summary>
        public HistoryManager()
        {
            EnsureDatabase();
        }

        private void EnsureDatabase()
        {
            // The empty file is created only when none exists yet, so history from earlier runs is
            // left in place.
            if (!File.Exists(_dbPath))
            {
                SQLiteConnection.CreateFile(_dbPath);
            }
        }

        private string GetTableName(DateTime time)
        {
            // Only the year and month of the time are used, so every reading of one month shares a
            // table whatever its day or time of day. The name is written into the SQL text because
            // a table name cannot be passed as a parameter.
            return $"history_{time:yyyyMM}";
        }

        private void EnsureTable(DateTime time)
        {
            string tableName = GetTableName(time);

            lock (_lock)
            {
                using (var conn = new SQLiteConnection($"Data Source={_dbPath}"))
                {
                    conn.Open();
                    using (var cmd = conn.CreateCommand())
                    {
                        // IF NOT EXISTS makes this do nothing for a month that already has its
                        // table, which lets Save call it before every insert. Timestamp is stored
                        // as TEXT, so the time filters elsewhere compare strings.
                        cmd.CommandText = string.Format(@"
                            CREATE TABLE IF NOT EXISTS {0} (
                                Timestamp TEXT,
                                Address INTEGER,
                                RValue REAL,
                                IValue REAL,
                                Unit INTEGER
                            )", tableName);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Writes one record into the table of its own month; the record's Timestamp alone picks
        /// the table.
        /// </summary>
        public void Save(DeviceHistoryRecord record)
        {
            string tableName = GetTableName(record.Timestamp);
            // Runs before the insert with its own lock and connection. Without it, the first
            // record of a new month would fail because its table does not exist yet.
            EnsureTable(record.Timestamp);

            lock (_lock)
            {
                using (var conn = new SQLiteConnection($"Data Source={_dbPath}"))
                {
                    conn.Open();
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = $@"
                            INSERT INTO {tableName} (Timestamp, Address, RValue, IValue, Unit)
                            VALUES (@ts, @addr, @rval, @ival, @unit)";
                        // The round-trip "o" format keeps full tick precision and the Kind or
                        // offset, which DateTime.Parse with RoundtripKind restores when the query
                        // methods read the row back.
                        cmd.Parameters.AddWithValue("@ts", record.Timestamp.ToString("o"));
                        cmd.Parameters.AddWithValue("@addr", record.Address);
                        cmd.Parameters.AddWithValue("@rval", record.RValue);
                        cmd.Parameters.AddWithValue("@ival", record.IValue);
                        cmd.Parameters.AddWithValue("@unit", record.Unit);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Collects rows from every month table between start and end, both inclusive; address and
        /// unit are left out of the WHERE clause when null. Each table's rows come back newest
        /// first, but the tables are read oldest month first, so the list is ordered by month
        /// ascending and by time descending within each month.
        /// </summary>
        public List<DeviceHistoryRecord> QueryByTimeRange(DateTime start, DateTime end, byte? address = null, byte? unit = null)
        {
            var results = new List<DeviceHistoryRecord>();
            // Months come from the year and month only, so a range from the middle of one month to
            // the start of the next still reads both tables.
            var months = GetMonthRange(start, end);

            lock (_lock)
            {
                using (var conn = new SQLiteConnection($"Data Source={_dbPath}"))
                {
                    conn.Open();

                    foreach (var tableDate in months)
                    {
                        string tableName = $"history_{tableDate:yyyyMM}";

                        // A month with no saved records has no table, and selecting from it would
                        // throw, so it is skipped and adds no rows.
                        if (!TableExists(conn, tableName))
                            continue;

                        using (var cmd = conn.CreateCommand())
                        {
                            var conditions = new List<string>();
                            // Because Timestamp is TEXT, BETWEEN compares the round-trip strings
                            // character by character. This follows time order when the stored and
                            // bound values are written in the same format and Kind.
                            conditions.Add("Timestamp BETWEEN @start AND @end");

                            if (address != null)
                                conditions.Add("Address = @addr");

                            if (unit != null)
                                conditions.Add("Unit = @unit");

                            // With both filters set, this joins the time range, the address
                            // condition and the unit condition with AND; with neither, only the
                            // time range remains.
                            string whereClause = string.Join(" AND ", conditions);

                            cmd.CommandText = $@"
                                SELECT Timestamp, Address, RValue, IValue, Unit
                                FROM {tableName}
                                WHERE {whereClause}
                                ORDER BY Timestamp DESC";

                            cmd.Parameters.AddWithValue("@start", start.ToString("o"));
                            cmd.Parameters.AddWithValue("@end", end.ToString("o"));

                            // Parameters are added only for the conditions that were put into the
                            // WHERE clause, so every placeholder has a value.
                            if (address != null)
                                cmd.Parameters.AddWithValue("@addr", address.Value);
                            if (unit != null)
                                cmd.Parameters.AddWithValue("@unit", unit.Value);

                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Convert.ToByte throws OverflowException if a stored address
                                    // lies outside 0 to 255.
                                    results.Add(new DeviceHistoryRecord
                                    {
                                        Timestamp = DateTime.Parse(reader.GetString(0), null, System.Globalization.DateTimeStyles.RoundtripKind),
                                        Address = Convert.ToByte(reader.GetInt32(1)),
                                        RValue = reader.GetDouble(2),
                                        IValue = reader.GetDouble(3),
                                        Unit = reader.GetInt32(4)
                                    });
                                }
                            }
                        }
                    }
                }
            }

            return results;
        }
        /// <summary>
        /// Start is the first day of the month at midnight and end is one tick before the next
        /// month begins, so the inclusive BETWEEN takes no row from the next month. For month 12,
        /// AddMonths rolls over into January of the following year.
        /// </summary>
        public List<DeviceHistoryRecord> QueryByTimeRangeByYearAndMonth(int year, int month, byte? address = null, byte? unit = null)
        {
            DateTime start = new DateTime(year, month, 1);
            DateTime end = new DateTime(year, month, 1).AddMonths(1).AddTicks(-1); // 当月最后一天结束
            return QueryByTimeRange(start, end, address, unit);
        }
        /// <summary>
        /// Returns the first day of each month from start's month to end's month inclusive; for
        /// example, a start in November and an end in February of the next year gives four entries.
        /// If end's month comes before start's month, the list is empty and callers read nothing.
        /// </summary>
        private List<DateTime> GetMonthRange(DateTime start, DateTime end)
        {
            var months = new List<DateTime>();
            var cur = new DateTime(start.Year, start.Month, 1);
            var last = new DateTime(end.Year, end.Month, 1);
            while (cur <= last)
            {
                months.Add(cur);
                cur = cur.AddMonths(1);
            }
            return months;
        }

        /// <summary>
        /// Looks the name up in sqlite_master, and Read returns true when a row matched, meaning
        /// the table exists. It uses the caller's open connection, so it runs inside the caller's
        /// lock.
        /// </summary>
        private bool TableExists(SQLiteConnection conn, string tableName)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name=@name";
                cmd.Parameters.AddWithValue("@name", tableName);
                using (var reader = cmd.ExecuteReader())
                {
                    return reader.Read();
                }
            }
        }
        /// <summary>
        /// Writes a header line and then one line per record, in QueryByTimeRange's order and with
        /// no unit filter. StreamWriter replaces any existing file at filePath.
        /// </summary>
        public void ExportToCsv(string filePath, DateTime start, DateTime end, byte? address = null)
        {
            var records = QueryByTimeRange(start, end, address);
            using (var sw = new StreamWriter(filePath))
            {
                sw.WriteLine("Timestamp,Address,RValue,IValue,Unit");
                foreach (var r in records)
                {
                    // Invariant formatting keeps '.' as the decimal separator, so cultures that
                    // use a decimal comma cannot split a number across two columns.
                    sw.WriteLine(FormattableString.Invariant($"{r.Timestamp:o},{r.Address},{r.RValue},{r.IValue},{r.Unit}"));
                }
            }
        }
        /// <summary>
        /// Builds a workbook with one sheet: row 1 holds headers localized through LanguageManager,
        /// each record fills the next row, and the workbook is then saved to filePath.
        /// </summary>
        public void ExportToExcel(string filePath, List<DeviceHistoryRecord> records)
        {
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add(LanguageManager.GetString("FormHistory_label1_Text"));

                ws.Cell(1, 1).Value = LanguageManager.GetString("FormHistory_Colums_Time");
                ws.Cell(1, 2).Value = LanguageManager.GetString("FormHistory_Colums_Addr");
                ws.Cell(1, 3).Value = LanguageManager.GetString("FormHistory_Colums_RValue");
                // Columns 4 and 6 both take the unit header text; their cells hold the unit label
                // for the value to their left.
                ws.Cell(1, 4).Value = LanguageManager.GetString("FormHistory_Colums_Unit");
                ws.Cell(1, 5).Value = LanguageManager.GetString("FormHistory_Colums_IValue");
                ws.Cell(1, 6).Value = LanguageManager.GetString("FormHistory_Colums_Unit");
                for (int i = 0; i < records.Count; i++)
                {
                    var r = records[i];
                    // The i + 2 offset skips the header row, so record 0 lands in row 2.
                    ws.Cell(i + 2, 1).Value = r.Timestamp.ToString("yyyy-MM-dd HH:mm:ss");
                    ws.Cell(i + 2, 2).Value = r.Address;
                    ws.Cell(i + 2, 3).Value = r.RValue;
                    // The resistance unit is always written as Ω.
                    ws.Cell(i + 2, 4).Value = "Ω";
                    ws.Cell(i + 2, 5).Value = r.IValue;
                    // Unit 0 is written as mA and any other value as A.
                    ws.Cell(i + 2, 6).Value = r.Unit == 0 ? "mA" : "A";
                }

                ws.Columns().AdjustToContents();
                wb.SaveAs(filePath);
            }
        }
        /// <summary>
        /// Runs the same query as ExportToCsv, with no unit filter, and writes the rows as an Excel
        /// workbook instead.
        /// </summary>
        public void ExportToExcelWithConditions(string filePath, DateTime start, DateTime end, byte? address = null)
        {
            var records = QueryByTimeRange(start, end, address);
            ExportToExcel(filePath, records);
        }

        /// <summary>
        /// 获取指定时间范围内有数据的月份
        /// </summary>
        public List<DateTime> GetMonthsWithData(DateTime start, DateTime end)
        {
            var result = new List<DateTime>();
            var months = GetMonthRange(start, end); // 生成月度时间段

            lock (_lock)
            {
                using (var conn = new SQLiteConnection($"Data Source={_dbPath}"))
                {
                    conn.Open();

                    foreach (var tableDate in months)
                    {
                        string tableName = GetTableName(tableDate); // 格式：history_yyyyMM
                        // A month counts as having data when its table exists, so a table emptied
                        // by DeleteDeviceDataInMonth still counts.
                        if (TableExists(conn, tableName))
                        {
                            result.Add(tableDate);
                        }
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Performs the same check as GetMonthsWithData but returns only the month numbers 1 to 12.
        /// Over a range longer than a year, the same number can appear once for each year.
        /// </summary>
        public List<int> GetMonthsWithDataReturnNumber(DateTime start, DateTime end)
        {
            var result = new List<int>();
            var months = GetMonthRange(start, end); // 生成月度时间段

            lock (_lock)
            {
                using (var conn = new SQLiteConnection($"Data Source={_dbPath}"))
                {
                    conn.Open();

                    foreach (var tableDate in months)
                    {
                        string tableName = GetTableName(tableDate); // 格式：history_yyyyMM
                        if (TableExists(conn, tableName))
                        {
                            result.Add(tableDate.Month);
                        }
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// 指定年份内有数据的月份
        /// </summary>
        public List<DateTime> GetMonthsWithDataByYear(int year)
        {
            DateTime start = new DateTime(year, 1, 1);
            // An end at midnight on the last day is enough here, because only its year and month
            // are used to list the months.
            DateTime end = new DateTime(year, 12, 31);
            return GetMonthsWithData(start, end);
        }
        public List<int> GetMonthsWithDataByYearReturnNumber(int year)
        {
            DateTime start = new DateTime(year, 1, 1);
            DateTime end = new DateTime(year, 12, 31);
            return GetMonthsWithDataReturnNumber(start, end);
        }
        /// <summary>
        /// 查询指定时间范围内前100条数据（只从有数据的月份表）
        /// </summary>
        public List<DeviceHistoryRecord> GetTop100Records(DateTime start, DateTime end, byte? address = null, byte? unit = null)
        {
            var results = new List<DeviceHistoryRecord>();
            // The existing tables are found first under their own lock, and the lock is then taken
            // again for the reads, so the loop reads those tables without a further existence
            // check.
            var monthsWithData = GetMonthsWithData(start, end);

            lock (_lock)
            {
                using (var conn = new SQLiteConnection($"Data Source={_dbPath}"))
                {
                    conn.Open();

                    // Months are visited oldest first, so the 100 rows come from the earliest
                    // months with data, and each month's rows are newest first.
                    foreach (var month in monthsWithData)
                    {
                        string tableName = GetTableName(month);

                        using (var cmd = conn.CreateCommand())
                        {
                            var conditions = new List<string> { "Timestamp BETWEEN @start AND @end" };
                            if (address != null) conditions.Add("Address = @addr");
                            if (unit != null) conditions.Add("Unit = @unit");

                            // LIMIT 100 caps each table, which gives its newest 100 matching rows.
                            cmd.CommandText = $@"
                            SELECT Timestamp, Address, RValue, IValue, Unit
                            FROM {tableName}
                            WHERE {string.Join(" AND ", conditions)}
                            ORDER BY Timestamp DESC
                            LIMIT 100;";

                            cmd.Parameters.AddWithValue("@start", start.ToString("o"));
                            cmd.Parameters.AddWithValue("@end", end.ToString("o"));
                            if (address != null) cmd.Parameters.AddWithValue("@addr", address.Value);
                            if (unit != null) cmd.Parameters.AddWithValue("@unit", unit.Value);

                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    results.Add(new DeviceHistoryRecord
                                    {
                                        Timestamp = DateTime.Parse(reader.GetString(0), null, System.Globalization.DateTimeStyles.RoundtripKind),
                                        Address = Convert.ToByte(reader.GetInt32(1)),
                                        RValue = reader.GetDouble(2),
                                        IValue = reader.GetDouble(3),
                                        Unit = reader.GetInt32(4)
                                    });
                                }
                            }
                        }

                        // 已达到100条，停止查
                        if (results.Count >= 100)
                            break;
                    }
                }
            }

            // 最终结果最多取100条
            return results.Take(100).ToList();
        }
        /// <summary>
        /// 指定年份内前100条数据
        /// </summary>
        public List<DeviceHistoryRecord> GetYearTop100Records(int year, byte? address = null, byte? unit = null)
        {
            DateTime start = new DateTime(year, 1, 1);
            // End is one tick before the next year begins, so the inclusive BETWEEN covers the
            // whole year.
            DateTime end = new DateTime(year, 1, 1).AddYears(1).AddTicks(-1);
            return GetTop100Records(start, end, address, unit);
        }
        /// <summary>
        /// 删除指定月份的整个数据表
        /// </summary>
        public void DeleteMonth(DateTime month)
        {
            string tableName = GetTableName(month);

            lock (_lock)
            {
                using (var conn = new SQLiteConnection($"Data Source={_dbPath}"))
                {
                    conn.Open();
                    using (var cmd = conn.CreateCommand())
                    {
                        // Dropping the table removes every record of that month at once, and IF
                        // EXISTS makes this do nothing when the month has no table. A later Save
                        // for that month creates the table again, empty.
                        cmd.CommandText = $"DROP TABLE IF EXISTS {tableName};";
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            Console.WriteLine($"数据表 {tableName} 已删除");
        }
        /// <summary>
        /// 删除指定年份、月份的数据
        /// </summary>
        public void DeleteDataByYearAndMonth(int year, int month)
        {
            // The day is fixed to 1 because the table name uses only the year and month; a month
            // outside 1 to 12 throws ArgumentOutOfRangeException here.
            DateTime target = new DateTime(year, month, 1);
            DeleteMonth(target);
        }
        /// <summary>
        /// 删除指定月份表中的指定设备数据
        /// </summary>
        public void DeleteDeviceDataInMonth(DateTime month, byte deviceAddress)
        {
            string tableName = GetTableName(month);

            lock (_lock)
            {
                using (var conn = new SQLiteConnection($"Data Source={_dbPath}"))
                {
                    conn.Open();
                    using (var cmd = conn.CreateCommand())
                    {
                        // Checking first avoids an error from DELETE on a missing table. The early
                        // return leaves the using and lock blocks, which closes the connection and
                        // releases the lock.
                        if (!TableExists(conn, tableName))
                        {
                            Console.WriteLine($"{tableName} 表不存在");
                            return;
                        }

                        cmd.CommandText = $"DELETE FROM {tableName} WHERE Address = @address;";
                        cmd.Parameters.AddWithValue("@address", deviceAddress);
                        // ExecuteNonQuery returns the number of deleted rows, which is 0 when the
                        // address has none; the table itself stays even when it ends up empty.
                        int affected = cmd.ExecuteNonQuery();
                        Console.WriteLine($"删除 {tableName} 表中地址为 {deviceAddress} 的记录共 {affected} 条");
                    }
                }
            }
        }
        /// <summary>
        /// 删除指定年份月份表中的指定设备数据
        /// </summary>
        public void DeleteDeviceDataInMonthNum(int year, int month, byte deviceAddress)
        {
            DateTime d = new DateTime(year, month, 1);
            DeleteDeviceDataInMonth(d, deviceAddress);
        }
    }
}
