/*
 * Ten business classes each pass one kind of record between the screens and a matching DAO class
 * of the same name stem. Each class keeps the language code it was built with and hands it to a
 * new DAO created inside every method, so nothing beyond that code is held between calls. Listing
 * methods return the DAO's DataTable as is. Insert, update and delete return the DAO's int as is,
 * with no checks or changes to the DTO on the way through. The constructor is the only place the
 * language code is set, so it fixes the language for every later call on that instance.
 */
using System;
using System.Data;
using DAO;
using DTO;


namespace BUS
{


    /// <summary>
    /// Dạy Học Đi Quân
    /// </summary>
    public class DAY_HOC_DI_QUAN_BUS
    {

        /// <summary>
        /// Starts as empty but is always overwritten by the constructor. A null passed to the
        /// constructor is stored and forwarded to every DAO unchanged.
        /// </summary>
        private string maNgonNgu = string.Empty;


        public DAY_HOC_DI_QUAN_BUS(string maNgonNgu)
        {
            this.maNgonNgu = maNgonNgu;

        }

        /// <summary>
        /// A new DAO is built for each call from the stored language code, so a changed language
        /// needs a new BUS instance rather than a new DAO.
        /// </summary>
        public int insert_BUS(DAY_HOC_DI_QUAN_DTO Object)
        {
            DAY_HOC_DI_QUAN_DAO subDAO = new DAY_HOC_DI_QUAN_DAO(maNgonNgu);
            return (subDAO.insert_DAO(Object));
        }

        /// <summary>
        /// The returned table comes straight from the DAO. Any empty-result or error behaviour is
        /// whatever getAllBaiViet_DAO gives.
        /// </summary>
        public DataTable getAllBaiViet_BUS()
        {
            DAY_HOC_DI_QUAN_DAO subDAO = new DAY_HOC_DI_QUAN_DAO(maNgonNgu);
            return (subDAO.getAllBaiViet_DAO());
        }

        /// <summary>
        /// Takes the edited record and the record as it was before. Both go to update_DAO in the
        /// same order, new first, so callers must not swap them.
        /// </summary>
        public int update_BUS(DAY_HOC_DI_QUAN_DTO ObjectNew, DAY_HOC_DI_QUAN_DTO ObjectOld)
        {
            DAY_HOC_DI_QUAN_DAO subDAO = new DAY_HOC_DI_QUAN_DAO(maNgonNgu);
            return (subDAO.update_DAO(ObjectNew, ObjectOld));
        }

        /// <summary>
        /// Named like the DAO method but runs in this layer. It forwards the DTO to delete_DAO and
        /// returns its int untouched.
        /// </summary>
        public int delete_DAO(DAY_HOC_DI_QUAN_DTO Object)
        {
            DAY_HOC_DI_QUAN_DAO subDAO = new DAY_HOC_DI_QUAN_DAO(maNgonNgu);
            return (subDAO.delete_DAO(Object));
        }
    }

    /// <summary>
    /// Rules lessons follow the same create-a-DAO-per-call pattern as the piece-move lessons,
    /// including the two-object update.
    /// </summary>
    public class DAY_HOC_LUAT_BUS
    {
        private string maNgonNgu = string.Empty;


        public DAY_HOC_LUAT_BUS(string maNgonNgu)
        {
            this.maNgonNgu = maNgonNgu;

        }

        public int insert_BUS(DAY_HOC_LUAT_DTO Object)
        {
            DAY_HOC_LUAT_DAO subDAO = new DAY_HOC_LUAT_DAO(maNgonNgu);
            return (subDAO.insert_DAO(Object));
        }

        public DataTable getAllBaiViet_BUS()
        {
            DAY_HOC_LUAT_DAO subDAO = new DAY_HOC_LUAT_DAO(maNgonNgu);
            return (subDAO.getAllBaiViet_DAO());
        }

        /// <summary>
        /// Like the piece-move lessons, update here needs both the new and the old DTO, passed new
        /// first.
        /// </summary>
        public int update_BUS(DAY_HOC_LUAT_DTO ObjectNew, DAY_HOC_LUAT_DTO ObjectOld)
        {
            DAY_HOC_LUAT_DAO subDAO = new DAY_HOC_LUAT_DAO(maNgonNgu);
            return (subDAO.update_DAO(ObjectNew, ObjectOld));
        }

        public int delete_DAO(DAY_HOC_LUAT_DTO Object)
        {
            DAY_HOC_LUAT_DAO subDAO = new DAY_HOC_LUAT_DAO(maNgonNgu);
            return (subDAO.delete_DAO(Object));
        }
    }

    /// <summary>
    /// Program settings are read as two separate tables, user settings and system settings, but
    /// written through one DTO type.
    /// </summary>
    public class THONG_SO_CHUONG_TRINH_BUS
    {
        private string maNgonNgu = string.Empty;

        public THONG_SO_CHUONG_TRINH_BUS(string maNgonNgu)
        {
            this.maNgonNgu = maNgonNgu;

        }

        /// <summary>
        /// Reads the user-level settings through getAllTHIETLAPNGUOIDUNG_DAO.
        /// </summary>
        public DataTable getAllThongSo_Nguoidung()
        {
            THONG_SO_CHUONG_TRINH_DAO subDAO = new THONG_SO_CHUONG_TRINH_DAO(maNgonNgu);
            return (subDAO.getAllTHIETLAPNGUOIDUNG_DAO());
        }

        /// <summary>
        /// Reads the system-level settings through getAllTHIETLAPHETHONG_DAO, which is separate
        /// from the user-level read above.
        /// </summary>
        public DataTable getAllThongSo_HeThong()
        {
            THONG_SO_CHUONG_TRINH_DAO subDAO = new THONG_SO_CHUONG_TRINH_DAO(maNgonNgu);
            return (subDAO.getAllTHIETLAPHETHONG_DAO());
        }


        public int insert_BUS(THONG_SO_CHUONG_TRINH_DTO Object)
        {
            THONG_SO_CHUONG_TRINH_DAO subDAO = new THONG_SO_CHUONG_TRINH_DAO(maNgonNgu);
            return (subDAO.insert_DAO(Object));
        }

        /// <summary>
        /// Unlike the lesson classes, update takes one DTO. The DAO works out which stored row it
        /// replaces from that object alone.
        /// </summary>
        public int update_BUS(THONG_SO_CHUONG_TRINH_DTO Object)
        {
            THONG_SO_CHUONG_TRINH_DAO subDAO = new THONG_SO_CHUONG_TRINH_DAO(maNgonNgu);
            return (subDAO.update_DAO(Object));
        }

        public int delete_DAO(THONG_SO_CHUONG_TRINH_DTO Object)
        {
            THONG_SO_CHUONG_TRINH_DAO subDAO = new THONG_SO_CHUONG_TRINH_DAO(maNgonNgu);
            return (subDAO.delete_DAO(Object));
        }
    }

    /// <summary>
    /// Board themes; the listing method keeps the lesson-style name getAllBaiViet_BUS but reads
    /// through getAllGIAODIEN_DAO.
    /// </summary>
    public class GIAO_DIEN_BAN_CO_BUS
    {
        private string maNgonNgu = string.Empty;

        public GIAO_DIEN_BAN_CO_BUS(string maNgonNgu)
        {
            this.maNgonNgu = maNgonNgu;

        }

        public DataTable getAllBaiViet_BUS()
        {
            GIAO_DIEN_BAN_CO_DAO subDAO = new GIAO_DIEN_BAN_CO_DAO(maNgonNgu);
            return (subDAO.getAllGIAODIEN_DAO());
        }

        public int insert_BUS(GIAO_DIEN_BAN_CO_DTO Object)
        {
            GIAO_DIEN_BAN_CO_DAO subDAO = new GIAO_DIEN_BAN_CO_DAO(maNgonNgu);
            return (subDAO.insert_DAO(Object));
        }

        /// <summary>
        /// Single-object update, forwarded unchanged.
        /// </summary>
        public int update_BUS(GIAO_DIEN_BAN_CO_DTO Object)
        {
            GIAO_DIEN_BAN_CO_DAO subDAO = new GIAO_DIEN_BAN_CO_DAO(maNgonNgu);
            return (subDAO.update_DAO(Object));
        }

        public int delete_DAO(GIAO_DIEN_BAN_CO_DTO Object)
        {
            GIAO_DIEN_BAN_CO_DAO subDAO = new GIAO_DIEN_BAN_CO_DAO(maNgonNgu);
            return (subDAO.delete_DAO(Object));
        }
    }

    /// <summary>
    /// Board lessons; here the delete method is called delete_BUS, so callers cannot use one delete
    /// name across all these classes.
    /// </summary>
    public class DAY_HOC_BAN_CO_BUS
    {
        private string maNgonNgu = string.Empty;

        public DAY_HOC_BAN_CO_BUS(string maNgonNgu)
        {
            this.maNgonNgu = maNgonNgu;

        }
        /// <summary>
        /// Lists board lessons for the stored language through getAllDAYHOCBANCO_DAO.
        /// </summary>
        public DataTable getAllDAYHOCBANCO_BUS()
        {
            DAY_HOC_BAN_CO_DAO subDAO = new DAY_HOC_BAN_CO_DAO(maNgonNgu);
            return (subDAO.getAllDAYHOCBANCO_DAO());
        }
        public int insert_BUS(DAY_HOC_BAN_CO_DTO Object)
        {
            DAY_HOC_BAN_CO_DAO subDAO = new DAY_HOC_BAN_CO_DAO(maNgonNgu);
            return (subDAO.insert_DAO(Object));
        }

        public int update_BUS(DAY_HOC_BAN_CO_DTO Object)
        {
            DAY_HOC_BAN_CO_DAO subDAO = new DAY_HOC_BAN_CO_DAO(maNgonNgu);
            return (subDAO.update_DAO(Object));
        }

        public int delete_BUS(DAY_HOC_BAN_CO_DTO Object)
        {
            DAY_HOC_BAN_CO_DAO subDAO = new DAY_HOC_BAN_CO_DAO(maNgonNgu);
            return (subDAO.delete_DAO(Object));
        }
    }

    /// <summary>
    /// User list; same pattern, with the listing method getAllNguoiDung_BUS and a single-object
    /// update.
    /// </summary>
    public class DANH_SACH_NGUOI_DUNG_BUS
    {
        private string maNgonNgu = string.Empty;

        public DANH_SACH_NGUOI_DUNG_BUS(string maNgonNgu)
        {
            this.maNgonNgu = maNgonNgu;

        }

        public int insert_BUS(DANH_SACH_NGUOI_DUNG_DTO Object)
        {
            DANH_SACH_NGUOI_DUNG_DAO subDAO = new DANH_SACH_NGUOI_DUNG_DAO(maNgonNgu);
            return (subDAO.insert_DAO(Object));
        }

        public DataTable getAllNguoiDung_BUS()
        {
            DANH_SACH_NGUOI_DUNG_DAO subDAO = new DANH_SACH_NGUOI_DUNG_DAO(maNgonNgu);
            return (subDAO.getAllNguoiDung_DAO());
        }

        /// <summary>
        /// Update takes one DTO and returns the DAO's int as is.
        /// </summary>
        public int update_BUS(DANH_SACH_NGUOI_DUNG_DTO Object)
        {
            DANH_SACH_NGUOI_DUNG_DAO subDAO = new DANH_SACH_NGUOI_DUNG_DAO(maNgonNgu);
            return (subDAO.update_DAO(Object));
        }

        public int delete_DAO(DANH_SACH_NGUOI_DUNG_DTO Object)
        {
            DANH_SACH_NGUOI_DUNG_DAO subDAO = new DANH_SACH_NGUOI_DUNG_DAO(maNgonNgu);
            return (subDAO.delete_DAO(Object));
        }
    }

    /// <summary>
    /// Exercises have only insert and list here. There is no update or delete method in this class.
    /// </summary>
    public class BAI_TAP_BUS
    {
        private string maNgonNgu = string.Empty;

        public BAI_TAP_BUS(string maNgonNgu)
        {
            this.maNgonNgu = maNgonNgu;
        }
        /// <summary>
        /// The DTO goes to insert_DAO as given, with no checks in this layer.
        /// </summary>
        public int insert_BUS(BAI_TAP_DTO Object)
        {
            BAI_TAP_DAO subDAO = new BAI_TAP_DAO(maNgonNgu);
            return (subDAO.insert_DAO(Object));
        }
        public DataTable getAllBaiTap_BUS()
        {
            BAI_TAP_DAO subDAO = new BAI_TAP_DAO(maNgonNgu);
            return (subDAO.getAllBaiTap_DAO());
        }
    }

    /// <summary>
    /// Note-taking lessons; delete is named delete_BUS, as in the board and opening lesson classes.
    /// </summary>
    public class DAY_HOC_GHI_CHEP_BUS
    {
        private string maNgonNgu = string.Empty;

        public DAY_HOC_GHI_CHEP_BUS(string maNgonNgu)
        {
            this.maNgonNgu = maNgonNgu;

        }
        /// <summary>
        /// Reads through getAllDAYHOCGHICHEP_DAO using the language code set at construction.
        /// </summary>
        public DataTable getAllDAYHOCGHICHEP_BUS()
        {
            DAY_HOC_GHI_CHEP_DAO subDAO = new DAY_HOC_GHI_CHEP_DAO(maNgonNgu);
            return (subDAO.getAllDAYHOCGHICHEP_DAO());
        }
        public int insert_BUS(DAY_HOC_GHI_CHEP_DTO Object)
        {
            DAY_HOC_GHI_CHEP_DAO subDAO = new DAY_HOC_GHI_CHEP_DAO(maNgonNgu);
            return (subDAO.insert_DAO(Object));
        }

        public int update_BUS(DAY_HOC_GHI_CHEP_DTO Object)
        {
            DAY_HOC_GHI_CHEP_DAO subDAO = new DAY_HOC_GHI_CHEP_DAO(maNgonNgu);
            return (subDAO.update_DAO(Object));
        }

        public int delete_BUS(DAY_HOC_GHI_CHEP_DTO Object)
        {
            DAY_HOC_GHI_CHEP_DAO subDAO = new DAY_HOC_GHI_CHEP_DAO(maNgonNgu);
            return (subDAO.delete_DAO(Object));
        }
    }

    /// <summary>
    /// Opening lessons; the same four operations as the note-taking lessons, each building its own
    /// DAO.
    /// </summary>
    public class DAY_HOC_CHIEU_BI_BUS
    {
        private string maNgonNgu = string.Empty;

        public DAY_HOC_CHIEU_BI_BUS(string maNgonNgu)
        {
            this.maNgonNgu = maNgonNgu;

        }
        /// <summary>
        /// Lists opening lessons through getAllDAYHOCCHIEUBI_DAO for the stored language.
        /// </summary>
        public DataTable getAllDAYHOCCHIEUBI_BUS()
        {
            DAY_HOC_CHIEU_BI_DAO subDAO = new DAY_HOC_CHIEU_BI_DAO(maNgonNgu);
            return (subDAO.getAllDAYHOCCHIEUBI_DAO());
        }
        public int insert_BUS(DAY_HOC_CHIEU_BI_DTO Object)
        {
            DAY_HOC_CHIEU_BI_DAO subDAO = new DAY_HOC_CHIEU_BI_DAO(maNgonNgu);
            return (subDAO.insert_DAO(Object));
        }

        public int update_BUS(DAY_HOC_CHIEU_BI_DTO Object)
        {
            DAY_HOC_CHIEU_BI_DAO subDAO = new DAY_HOC_CHIEU_BI_DAO(maNgonNgu);
            return (subDAO.update_DAO(Object));
        }

        public int delete_BUS(DAY_HOC_CHIEU_BI_DTO Object)
        {
            DAY_HOC_CHIEU_BI_DAO subDAO = new DAY_HOC_CHIEU_BI_DAO(maNgonNgu);
            return (subDAO.delete_DAO(Object));
        }
    }
    /// <summary>
    /// History records use the lesson-style listing name getAllBaiViet_BUS but a single-object
    /// update, unlike the piece-move and rules lessons.
    /// </summary>
    public class LICH_SU_BUS
    {
        private string maNgonNgu = string.Empty;

        public LICH_SU_BUS(string maNgonNgu)
        {
            this.maNgonNgu = maNgonNgu;

        }

        public int insert_BUS(LICH_SU_DTO Object)
        {
            LICH_SU_DAO subDAO = new LICH_SU_DAO(maNgonNgu);
            return (subDAO.insert_DAO(Object));
        }

        public DataTable getAllBaiViet_BUS()
        {
            LICH_SU_DAO subDAO = new LICH_SU_DAO(maNgonNgu);
            return (subDAO.getAllBaiViet_DAO());
        }

        /// <summary>
        /// Update passes one DTO and returns the DAO's int as is.
        /// </summary>
        public int update_BUS(LICH_SU_DTO Object)
        {
            LICH_SU_DAO subDAO = new LICH_SU_DAO(maNgonNgu);
            return (subDAO.update_DAO(Object));
        }

        /// <summary>
        /// Delete keeps the delete_DAO name in this class and forwards the DTO unchanged.
        /// </summary>
        public int delete_DAO(LICH_SU_DTO Object)
        {
            LICH_SU_DAO subDAO = new LICH_SU_DAO(maNgonNgu);
            return (subDAO.delete_DAO(Object));
        }
    }
}
