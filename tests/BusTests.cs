/*
 * Drives each BUS class through a real SQLite file and checks the DataTables it returns. The
 * constructor points the static DataProvider.ConnectionString at a new file in a fresh temporary
 * folder. Because the DAO layer opens a new connection on every call, each test starts from an
 * empty database. Cycle runs the shared insert, list, update and delete check for eight tables.
 * The other tests cover key order, the split of settings by HeThong, isolation between language
 * codes, and updates or deletes of keys that are absent.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using BUS;
using DAO;
using DTO;
using Microsoft.Data.Sqlite;
using Xunit;

// Every test runs through the BUS classes on a new SQLite file in a temporary folder.
public class BusTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own folder.
    /// </summary>
    private readonly string folder = Directory.CreateTempSubdirectory().FullName;

    public BusTests() => DataProvider.ConnectionString = "Data Source=" + Path.Combine(folder, "test.db");

    public void Dispose()
    {
        // Pooled connections keep the database file open; clearing the pools first lets the folder
        // be deleted.
        SqliteConnection.ClearAllPools();
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Joins each row's values with |, so a row reads like 1|Tot|x, and a bool column shows as 0 or
    /// 1.
    /// </summary>
    private static string[] Rows(DataTable table) =>
        table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();

    // Adds keys 1 and 2, updates 2 to newKey with every text "c", deletes 1; make(key, text) fills every text.
    private static void Cycle<T>(Func<int, string, T> make, Func<T, int> insert, Func<DataTable> list,
        Func<T, T, int> update, Func<T, int> delete, int newKey)
    {
        // Each insert reports one row changed, and the list returns keys 1 and 2 in key order.
        Assert.Equal(1, insert(make(1, "a")));
        Assert.Equal(1, insert(make(2, "b")));
        Assert.Equal(new[] { "1", "2" }, list().Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        // The old record needs only key 2. With newKey 3 the key changes; single-record updates
        // pass 2, so the key stays and only the texts become c.
        Assert.Equal(1, update(make(newKey, "c"), make(2, "")));
        Assert.Equal(1, delete(make(1, "")));
        // Deleting key 1 leaves the updated row as the only one, holding newKey and c in every
        // column after the key.
        var row = Assert.Single(list().Rows.Cast<DataRow>());
        Assert.Equal(newKey.ToString(), row[0].ToString());
        Assert.All(row.ItemArray.Skip(1), value => Assert.Equal("c", value));
    }

    [Fact]
    public void PieceMoveLessons()
    {
        var bus = new DAY_HOC_DI_QUAN_BUS("vi");
        Cycle((k, s) => new DAY_HOC_DI_QUAN_DTO { MaBaiViet = k, TieuDe = s, NoiDung = s },
            bus.insert_BUS, bus.getAllBaiViet_BUS, bus.update_BUS, bus.delete_DAO, 3);
    }

    [Fact]
    public void RulesLessons()
    {
        var bus = new DAY_HOC_LUAT_BUS("vi");
        Cycle((k, s) => new DAY_HOC_LUAT_DTO { MaBaiViet = k, TieuDe = s, NoiDung = s },
            bus.insert_BUS, bus.getAllBaiViet_BUS, bus.update_BUS, bus.delete_DAO, 3);
    }

    [Fact]
    public void BoardLessons()
    {
        var bus = new DAY_HOC_BAN_CO_BUS("vi");
        // This update takes a single record, so the old one is dropped and newKey is 2, which
        // means the row keeps its key.
        Cycle((k, s) => new DAY_HOC_BAN_CO_DTO { MaBaiViet = k, TieuDe = s, NoiDung = s },
            bus.insert_BUS, bus.getAllDAYHOCBANCO_BUS, (o, _) => bus.update_BUS(o), bus.delete_BUS, 2);
    }

    [Fact]
    public void NoteTakingLessons()
    {
        var bus = new DAY_HOC_GHI_CHEP_BUS("vi");
        Cycle((k, s) => new DAY_HOC_GHI_CHEP_DTO { MaBaiViet = k, TieuDe = s, NoiDung = s },
            bus.insert_BUS, bus.getAllDAYHOCGHICHEP_BUS, (o, _) => bus.update_BUS(o), bus.delete_BUS, 2);
    }

    [Fact]
    public void OpeningLessons()
    {
        var bus = new DAY_HOC_CHIEU_BI_BUS("vi");
        Cycle((k, s) => new DAY_HOC_CHIEU_BI_DTO { MaBaiViet = k, TieuDe = s, NoiDung = s },
            bus.insert_BUS, bus.getAllDAYHOCCHIEUBI_BUS, (o, _) => bus.update_BUS(o), bus.delete_BUS, 2);
    }

    [Fact]
    public void History()
    {
        var bus = new LICH_SU_BUS("vi");
        Cycle((k, s) => new LICH_SU_DTO { MaBaiViet = k, TieuDe = s, NoiDung = s },
            bus.insert_BUS, bus.getAllBaiViet_BUS, (o, _) => bus.update_BUS(o), bus.delete_DAO, 2);
    }

    [Fact]
    public void BoardThemes()
    {
        var bus = new GIAO_DIEN_BAN_CO_BUS("vi");
        Cycle((k, s) => new GIAO_DIEN_BAN_CO_DTO { MaGiaoDien = k, TenGiaoDien = s, MauOSang = s, MauOToi = s },
            bus.insert_BUS, bus.getAllBaiViet_BUS, (o, _) => bus.update_BUS(o), bus.delete_DAO, 2);
    }

    [Fact]
    public void UserList()
    {
        var bus = new DANH_SACH_NGUOI_DUNG_BUS("vi");
        Cycle((k, s) => new DANH_SACH_NGUOI_DUNG_DTO { MaNguoiDung = k, TenNguoiDung = s },
            bus.insert_BUS, bus.getAllNguoiDung_BUS, (o, _) => bus.update_BUS(o), bus.delete_DAO, 2);
    }

    [Fact]
    public void Exercises()
    {
        var bus = new BAI_TAP_BUS("vi");
        Assert.Equal(1, bus.insert_BUS(new BAI_TAP_DTO { MaBaiTap = 2, TieuDe = "Chieu hai nuoc", NoiDung = "x" }));
        Assert.Equal(1, bus.insert_BUS(new BAI_TAP_DTO { MaBaiTap = 1, TieuDe = "Chieu mot nuoc", NoiDung = "y" }));
        // The rows were inserted as 2 then 1 but are listed as 1 then 2, because the list orders
        // by key.
        Assert.Equal(new[] { "1|Chieu mot nuoc|y", "2|Chieu hai nuoc|x" }, Rows(bus.getAllBaiTap_BUS()));
    }

    [Fact]
    public void ProgramSettings_UserAndSystemListedApart()
    {
        var bus = new THONG_SO_CHUONG_TRINH_BUS("vi");
        bus.insert_BUS(new THONG_SO_CHUONG_TRINH_DTO { MaThongSo = 1, TenThongSo = "AmThanh", GiaTri = "1", HeThong = false });
        bus.insert_BUS(new THONG_SO_CHUONG_TRINH_DTO { MaThongSo = 2, TenThongSo = "PhienBan", GiaTri = "2", HeThong = true });
        // AmThanh has HeThong false and shows only in the user list; PhienBan shows only in the
        // system list.
        Assert.Equal(new[] { "1|AmThanh|1|0" }, Rows(bus.getAllThongSo_Nguoidung()));
        Assert.Equal(new[] { "2|PhienBan|2|1" }, Rows(bus.getAllThongSo_HeThong()));

        // Setting HeThong to true moves setting 1 out of the user list and into the system list.
        Assert.Equal(1, bus.update_BUS(new THONG_SO_CHUONG_TRINH_DTO { MaThongSo = 1, TenThongSo = "AmThanh", GiaTri = "0", HeThong = true }));
        Assert.Empty(bus.getAllThongSo_Nguoidung().Rows);
        Assert.Equal(new[] { "1|AmThanh|0|1", "2|PhienBan|2|1" }, Rows(bus.getAllThongSo_HeThong()));
        Assert.Equal(1, bus.delete_DAO(new THONG_SO_CHUONG_TRINH_DTO { MaThongSo = 2 }));
        Assert.Equal(new[] { "1|AmThanh|0|1" }, Rows(bus.getAllThongSo_HeThong()));
    }

    [Fact]
    public void Languages_KeepTheirOwnRecords()
    {
        var vi = new DAY_HOC_DI_QUAN_BUS("vi");
        var en = new DAY_HOC_DI_QUAN_BUS("en");
        var lesson = new DAY_HOC_DI_QUAN_DTO { MaBaiViet = 1, TieuDe = "Tot", NoiDung = "x" };
        vi.insert_BUS(lesson);
        Assert.Empty(en.getAllBaiViet_BUS().Rows);
        // The row with key 1 belongs to vi, so en's update and delete find nothing and change 0
        // rows.
        Assert.Equal(0, en.update_BUS(new DAY_HOC_DI_QUAN_DTO { MaBaiViet = 1, TieuDe = "Pawn" }, lesson));
        Assert.Equal(0, en.delete_DAO(lesson));
        Assert.Equal(new[] { "1|Tot|x" }, Rows(vi.getAllBaiViet_BUS()));

        // en may reuse key 1, because keys are unique only within a language.
        Assert.Equal(1, en.insert_BUS(new DAY_HOC_DI_QUAN_DTO { MaBaiViet = 1, TieuDe = "Pawn", NoiDung = "y" }));
        Assert.Equal(new[] { "1|Pawn|y" }, Rows(en.getAllBaiViet_BUS()));
        // Inserting vi key 1 a second time fails with a SqliteException, so a duplicate key is
        // rejected rather than ignored.
        Assert.Throws<SqliteException>(() => vi.insert_BUS(lesson));
    }

    [Fact]
    public void MissingRecord_UpdateAndDeleteChangeNothing()
    {
        var bus = new DANH_SACH_NGUOI_DUNG_BUS("vi");
        bus.insert_BUS(new DANH_SACH_NGUOI_DUNG_DTO { MaNguoiDung = 1, TenNguoiDung = "An" });
        // Key 2 was never inserted, so update and delete report 0 and the existing row is left
        // untouched.
        Assert.Equal(0, bus.update_BUS(new DANH_SACH_NGUOI_DUNG_DTO { MaNguoiDung = 2, TenNguoiDung = "Binh" }));
        Assert.Equal(0, bus.delete_DAO(new DANH_SACH_NGUOI_DUNG_DTO { MaNguoiDung = 2 }));
        Assert.Equal(new[] { "1|An" }, Rows(bus.getAllNguoiDung_BUS()));
    }
}
