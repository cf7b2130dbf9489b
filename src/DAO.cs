/*
 * Ten DAO classes, one per BUS class, each bound to the language code it was built with. All SQL
 * lives in BANG_DAO below and every value goes in as a parameter; DataProvider runs it on SQLite.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DTO;
using Microsoft.Data.Sqlite;


namespace DAO
{
    /// <summary>
    /// Opens the database, creates missing tables from the embedded Schema.sql, runs one command.
    /// </summary>
    public static class DataProvider
    {
        /// <summary>
        /// The database every DAO uses; by default a file in the working folder.
        /// </summary>
        public static string ConnectionString = "Data Source=CoVua.db";

        /// <summary>
        /// The script is read once, when the class is first used; the embedded resource must exist
        /// under exactly this name, or that first use fails.
        /// </summary>
        private static readonly string schema = new StreamReader(
            typeof(DataProvider).Assembly.GetManifestResourceStream("Schema.sql")).ReadToEnd();

        /// <summary>
        /// Every call opens its own connection, so a changed ConnectionString takes effect on the
        /// next call, and the connection closes when the method returns.
        /// </summary>
        private static T Run<T>(string sql, object[] values, Func<SqliteCommand, T> run)
        {
            using var connection = new SqliteConnection(ConnectionString);
            connection.Open();
            // The schema script runs before every command, so whatever database the connection
            // string names has its tables before the SQL touches them.
            using (var create = new SqliteCommand(schema, connection))
                create.ExecuteNonQuery();
            using var command = new SqliteCommand(sql, connection);
            // Values bind by position: values[0] is @p0 and values[1] is @p1. A null becomes
            // DBNull.Value, which SQLite stores as NULL.
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            // run must finish all its work with the command here, because the connection is
            // disposed right after it returns.
            return run(command);
        }

        /// <summary>
        /// Values bind in order to @p0, @p1, ...
        /// </summary>
        public static DataTable ExecuteQuery(string sql, params object[] values)
        {
            return Run(sql, values, command =>
            {
                var table = new DataTable();
                using var reader = command.ExecuteReader();
                // Load copies every row into the table while the reader and connection are still
                // open; a bool written to HeThong reads back as 0 or 1.
                table.Load(reader);
                return table;
            });
        }

        /// <summary>
        /// Returns the count of rows the statement changed; an update or delete whose key is not
        /// found returns 0.
        /// </summary>
        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            return Run(sql, values, command => command.ExecuteNonQuery());
        }
    }

    /// <summary>
    /// One table whose rows are keyed by its first column within the language code.
    /// </summary>
    public abstract class BANG_DAO
    {
        /// <summary>
        /// The six article tables share this column list; the key, MaBaiViet, comes first, as every
        /// statement below requires.
        /// </summary>
        protected static readonly string[] BaiViet = { "MaBaiViet", "TieuDe", "NoiDung" };

        /// <summary>
        /// Each insert stamps this code and each select, update and delete filters on it, so
        /// objects built with different codes never see each other's rows.
        /// </summary>
        private readonly string maNgonNgu;
        /// <summary>
        /// Table and column names are pasted into the SQL text, because SQL parameters carry only
        /// values; cot[0] is the key column.
        /// </summary>
        private readonly string bang;
        private readonly string[] cot;

        protected BANG_DAO(string maNgonNgu, string bang, params string[] cot)
        {
            this.maNgonNgu = maNgonNgu;
            this.bang = bang;
            this.cot = cot;
        }

        /// <summary>
        /// Values in column order, key first.
        /// </summary>
        protected int insert(params object[] values)
        {
            string names = string.Join(", ", cot);
            // Columns take @p1 onward because Prepend puts the language code at @p0. For
            // DANH_SACH_NGUOI_DUNG this gives INSERT INTO DANH_SACH_NGUOI_DUNG (MaNgonNgu,
            // MaNguoiDung, TenNguoiDung) VALUES (@p0, @p1, @p2), so values must match cot one for
            // one.
            string places = string.Join(", ", cot.Select((c, i) => "@p" + (i + 1)));
            return DataProvider.ExecuteNonQuery(
                $"INSERT INTO {bang} (MaNgonNgu, {names}) VALUES (@p0, {places})",
                values.Prepend(maNgonNgu).ToArray());
        }

        /// <summary>
        /// Rows of this language ordered by key; a filter column, if given, must equal its value.
        /// </summary>
        protected DataTable getAll(string locCot = null, object locGiaTri = null)
        {
            // With no filter the SQL has no @p1, yet locGiaTri is still passed and bound as NULL.
            // With a filter such as HeThong and false, the SQL gains AND HeThong = @p1.
            string loc = locCot == null ? "" : $" AND {locCot} = @p1";
            // Rows come back ordered by the key column and hold only the columns in cot, so
            // MaNgonNgu is not among them.
            return DataProvider.ExecuteQuery(
                $"SELECT {string.Join(", ", cot)} FROM {bang} WHERE MaNgonNgu = @p0{loc} ORDER BY {cot[0]}",
                maNgonNgu, locGiaTri);
        }

        /// <summary>
        /// Writes all values, key included, over the row whose key is maCu.
        /// </summary>
        protected int update(object maCu, params object[] values)
        {
            // Set values start at @p2 because the language code and the old key take @p0 and @p1.
            // Moving lesson 2 to key 3 gives SET MaBaiViet = @p2, TieuDe = @p3, NoiDung = @p4,
            // with values vi, 2, 3, title, text.
            string sets = string.Join(", ", cot.Select((c, i) => $"{c} = @p{i + 2}"));
            // The second Prepend goes in front of the first, so the final order is the language
            // code, then the old key, then the new values.
            return DataProvider.ExecuteNonQuery(
                $"UPDATE {bang} SET {sets} WHERE MaNgonNgu = @p0 AND {cot[0]} = @p1",
                values.Prepend(maCu).Prepend(maNgonNgu).ToArray());
        }

        /// <summary>
        /// Removes the row with this key in this language and returns 0 if there is none.
        /// </summary>
        protected int delete(object ma)
        {
            return DataProvider.ExecuteNonQuery(
                $"DELETE FROM {bang} WHERE MaNgonNgu = @p0 AND {cot[0]} = @p1", maNgonNgu, ma);
        }
    }

    public class DAY_HOC_DI_QUAN_DAO : BANG_DAO
    {
        public DAY_HOC_DI_QUAN_DAO(string maNgonNgu) : base(maNgonNgu, "DAY_HOC_DI_QUAN", BaiViet) { }

        public int insert_DAO(DAY_HOC_DI_QUAN_DTO o) => insert(o.MaBaiViet, o.TieuDe, o.NoiDung);

        public DataTable getAllBaiViet_DAO() => getAll();

        /// <summary>
        /// Finds the row by the old record's key and writes the new record over it, so the key
        /// itself can change.
        /// </summary>
        public int update_DAO(DAY_HOC_DI_QUAN_DTO oNew, DAY_HOC_DI_QUAN_DTO oOld) =>
            update(oOld.MaBaiViet, oNew.MaBaiViet, oNew.TieuDe, oNew.NoiDung);

        public int delete_DAO(DAY_HOC_DI_QUAN_DTO o) => delete(o.MaBaiViet);
    }

    public class DAY_HOC_LUAT_DAO : BANG_DAO
    {
        public DAY_HOC_LUAT_DAO(string maNgonNgu) : base(maNgonNgu, "DAY_HOC_LUAT", BaiViet) { }

        public int insert_DAO(DAY_HOC_LUAT_DTO o) => insert(o.MaBaiViet, o.TieuDe, o.NoiDung);

        public DataTable getAllBaiViet_DAO() => getAll();

        public int update_DAO(DAY_HOC_LUAT_DTO oNew, DAY_HOC_LUAT_DTO oOld) =>
            update(oOld.MaBaiViet, oNew.MaBaiViet, oNew.TieuDe, oNew.NoiDung);

        public int delete_DAO(DAY_HOC_LUAT_DTO o) => delete(o.MaBaiViet);
    }

    public class DAY_HOC_BAN_CO_DAO : BANG_DAO
    {
        public DAY_HOC_BAN_CO_DAO(string maNgonNgu) : base(maNgonNgu, "DAY_HOC_BAN_CO", BaiViet) { }

        public DataTable getAllDAYHOCBANCO_DAO() => getAll();

        public int insert_DAO(DAY_HOC_BAN_CO_DTO o) => insert(o.MaBaiViet, o.TieuDe, o.NoiDung);

        /// <summary>
        /// Passes the record's own key as both the old and the new key, so the row is found by that
        /// key and the key never changes.
        /// </summary>
        public int update_DAO(DAY_HOC_BAN_CO_DTO o) => update(o.MaBaiViet, o.MaBaiViet, o.TieuDe, o.NoiDung);

        public int delete_DAO(DAY_HOC_BAN_CO_DTO o) => delete(o.MaBaiViet);
    }

    public class DAY_HOC_GHI_CHEP_DAO : BANG_DAO
    {
        public DAY_HOC_GHI_CHEP_DAO(string maNgonNgu) : base(maNgonNgu, "DAY_HOC_GHI_CHEP", BaiViet) { }

        public DataTable getAllDAYHOCGHICHEP_DAO() => getAll();

        public int insert_DAO(DAY_HOC_GHI_CHEP_DTO o) => insert(o.MaBaiViet, o.TieuDe, o.NoiDung);

        public int update_DAO(DAY_HOC_GHI_CHEP_DTO o) => update(o.MaBaiViet, o.MaBaiViet, o.TieuDe, o.NoiDung);

        public int delete_DAO(DAY_HOC_GHI_CHEP_DTO o) => delete(o.MaBaiViet);
    }

    public class DAY_HOC_CHIEU_BI_DAO : BANG_DAO
    {
        public DAY_HOC_CHIEU_BI_DAO(string maNgonNgu) : base(maNgonNgu, "DAY_HOC_CHIEU_BI", BaiViet) { }

        public DataTable getAllDAYHOCCHIEUBI_DAO() => getAll();

        public int insert_DAO(DAY_HOC_CHIEU_BI_DTO o) => insert(o.MaBaiViet, o.TieuDe, o.NoiDung);

        public int update_DAO(DAY_HOC_CHIEU_BI_DTO o) => update(o.MaBaiViet, o.MaBaiViet, o.TieuDe, o.NoiDung);

        public int delete_DAO(DAY_HOC_CHIEU_BI_DTO o) => delete(o.MaBaiViet);
    }

    public class LICH_SU_DAO : BANG_DAO
    {
        public LICH_SU_DAO(string maNgonNgu) : base(maNgonNgu, "LICH_SU", BaiViet) { }

        public DataTable getAllBaiViet_DAO() => getAll();

        public int insert_DAO(LICH_SU_DTO o) => insert(o.MaBaiViet, o.TieuDe, o.NoiDung);

        public int update_DAO(LICH_SU_DTO o) => update(o.MaBaiViet, o.MaBaiViet, o.TieuDe, o.NoiDung);

        public int delete_DAO(LICH_SU_DTO o) => delete(o.MaBaiViet);
    }

    public class BAI_TAP_DAO : BANG_DAO
    {
        /// <summary>
        /// Offers only insert and list; rows are keyed by MaBaiTap.
        /// </summary>
        public BAI_TAP_DAO(string maNgonNgu) : base(maNgonNgu, "BAI_TAP", "MaBaiTap", "TieuDe", "NoiDung") { }

        public int insert_DAO(BAI_TAP_DTO o) => insert(o.MaBaiTap, o.TieuDe, o.NoiDung);

        public DataTable getAllBaiTap_DAO() => getAll();
    }

    public class GIAO_DIEN_BAN_CO_DAO : BANG_DAO
    {
        public GIAO_DIEN_BAN_CO_DAO(string maNgonNgu)
            : base(maNgonNgu, "GIAO_DIEN_BAN_CO", "MaGiaoDien", "TenGiaoDien", "MauOSang", "MauOToi") { }

        public DataTable getAllGIAODIEN_DAO() => getAll();

        public int insert_DAO(GIAO_DIEN_BAN_CO_DTO o) => insert(o.MaGiaoDien, o.TenGiaoDien, o.MauOSang, o.MauOToi);

        public int update_DAO(GIAO_DIEN_BAN_CO_DTO o) =>
            update(o.MaGiaoDien, o.MaGiaoDien, o.TenGiaoDien, o.MauOSang, o.MauOToi);

        public int delete_DAO(GIAO_DIEN_BAN_CO_DTO o) => delete(o.MaGiaoDien);
    }

    public class DANH_SACH_NGUOI_DUNG_DAO : BANG_DAO
    {
        public DANH_SACH_NGUOI_DUNG_DAO(string maNgonNgu)
            : base(maNgonNgu, "DANH_SACH_NGUOI_DUNG", "MaNguoiDung", "TenNguoiDung") { }

        public DataTable getAllNguoiDung_DAO() => getAll();

        public int insert_DAO(DANH_SACH_NGUOI_DUNG_DTO o) => insert(o.MaNguoiDung, o.TenNguoiDung);

        public int update_DAO(DANH_SACH_NGUOI_DUNG_DTO o) => update(o.MaNguoiDung, o.MaNguoiDung, o.TenNguoiDung);

        public int delete_DAO(DANH_SACH_NGUOI_DUNG_DTO o) => delete(o.MaNguoiDung);
    }

    /// <summary>
    /// User and system settings share one table and are told apart by HeThong.
    /// </summary>
    public class THONG_SO_CHUONG_TRINH_DAO : BANG_DAO
    {
        public THONG_SO_CHUONG_TRINH_DAO(string maNgonNgu)
            : base(maNgonNgu, "THONG_SO_CHUONG_TRINH", "MaThongSo", "TenThongSo", "GiaTri", "HeThong") { }

        /// <summary>
        /// Filters on HeThong being false, so only user settings come back; changing a setting's
        /// HeThong through update moves it to the other list.
        /// </summary>
        public DataTable getAllTHIETLAPNGUOIDUNG_DAO() => getAll("HeThong", false);

        public DataTable getAllTHIETLAPHETHONG_DAO() => getAll("HeThong", true);

        /// <summary>
        /// The argument order must follow the constructor's column list: MaThongSo, TenThongSo,
        /// GiaTri, HeThong.
        /// </summary>
        public int insert_DAO(THONG_SO_CHUONG_TRINH_DTO o) => insert(o.MaThongSo, o.TenThongSo, o.GiaTri, o.HeThong);

        public int update_DAO(THONG_SO_CHUONG_TRINH_DTO o) =>
            update(o.MaThongSo, o.MaThongSo, o.TenThongSo, o.GiaTri, o.HeThong);

        public int delete_DAO(THONG_SO_CHUONG_TRINH_DTO o) => delete(o.MaThongSo);
    }
}
