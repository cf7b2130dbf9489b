/*
 * Plain records passed between the screens, BUS and DAO. Property names match the table columns.
 */
namespace DTO
{
    public class DAY_HOC_DI_QUAN_DTO
    {
        public int MaBaiViet { get; set; }
        public string TieuDe { get; set; }
        public string NoiDung { get; set; }
    }

    public class DAY_HOC_LUAT_DTO
    {
        public int MaBaiViet { get; set; }
        public string TieuDe { get; set; }
        public string NoiDung { get; set; }
    }

    public class DAY_HOC_BAN_CO_DTO
    {
        public int MaBaiViet { get; set; }
        public string TieuDe { get; set; }
        public string NoiDung { get; set; }
    }

    public class DAY_HOC_GHI_CHEP_DTO
    {
        public int MaBaiViet { get; set; }
        public string TieuDe { get; set; }
        public string NoiDung { get; set; }
    }

    public class DAY_HOC_CHIEU_BI_DTO
    {
        public int MaBaiViet { get; set; }
        public string TieuDe { get; set; }
        public string NoiDung { get; set; }
    }

    public class LICH_SU_DTO
    {
        public int MaBaiViet { get; set; }
        public string TieuDe { get; set; }
        public string NoiDung { get; set; }
    }

    public class BAI_TAP_DTO
    {
        public int MaBaiTap { get; set; }
        public string TieuDe { get; set; }
        public string NoiDung { get; set; }
    }

    /// <summary>
    /// Board theme; square colours are text such as "#F0D9B5".
    /// </summary>
    public class GIAO_DIEN_BAN_CO_DTO
    {
        public int MaGiaoDien { get; set; }
        public string TenGiaoDien { get; set; }
        public string MauOSang { get; set; }
        public string MauOToi { get; set; }
    }

    public class DANH_SACH_NGUOI_DUNG_DTO
    {
        public int MaNguoiDung { get; set; }
        public string TenNguoiDung { get; set; }
    }

    /// <summary>
    /// HeThong is true for a system setting, false for a user setting.
    /// </summary>
    public class THONG_SO_CHUONG_TRINH_DTO
    {
        public int MaThongSo { get; set; }
        public string TenThongSo { get; set; }
        public string GiaTri { get; set; }
        public bool HeThong { get; set; }
    }
}
