// How a caller uses the library, on CoVua.db in the working folder.
using System;
using System.Data;
using System.IO;
using BUS;
using DTO;

// File.Delete raises no error when the file is absent, so the very first run works too.
File.Delete("CoVua.db"); // each run starts from a new database

var vi = new DAY_HOC_DI_QUAN_BUS("vi");
// Both objects use the one database file, but every row carries its language code, so the en
// lesson below can reuse key 1.
var en = new DAY_HOC_DI_QUAN_BUS("en");
var xe = new DAY_HOC_DI_QUAN_DTO { MaBaiViet = 1, TieuDe = "Xe", NoiDung = "Xe đi thẳng theo hàng và cột." };
vi.insert_BUS(xe);
vi.insert_BUS(new DAY_HOC_DI_QUAN_DTO { MaBaiViet = 2, TieuDe = "Mã", NoiDung = "Mã đi hình chữ L." });
en.insert_BUS(new DAY_HOC_DI_QUAN_DTO { MaBaiViet = 1, TieuDe = "Rook", NoiDung = "The rook moves along ranks and files." });
// The new record comes first and the old one second; the old record's key, 1, picks the row, and
// here only the title changes.
vi.update_BUS(new DAY_HOC_DI_QUAN_DTO { MaBaiViet = 1, TieuDe = "Quân Xe", NoiDung = xe.NoiDung }, xe);
vi.delete_DAO(new DAY_HOC_DI_QUAN_DTO { MaBaiViet = 2 });
Print("vi lessons", vi.getAllBaiViet_BUS());
Print("en lessons", en.getAllBaiViet_BUS());

var settings = new THONG_SO_CHUONG_TRINH_BUS("vi");
settings.insert_BUS(new THONG_SO_CHUONG_TRINH_DTO { MaThongSo = 1, TenThongSo = "AmThanh", GiaTri = "Bật", HeThong = false });
settings.insert_BUS(new THONG_SO_CHUONG_TRINH_DTO { MaThongSo = 2, TenThongSo = "PhienBan", GiaTri = "1.0", HeThong = true });
// AmThanh, with HeThong false, is listed here; PhienBan, with HeThong true, appears only under
// system settings.
Print("user settings", settings.getAllThongSo_Nguoidung());
Print("system settings", settings.getAllThongSo_HeThong());

static void Print(string title, DataTable table)
{
    Console.WriteLine(title + ":");
    foreach (DataRow row in table.Rows)
        Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
}
