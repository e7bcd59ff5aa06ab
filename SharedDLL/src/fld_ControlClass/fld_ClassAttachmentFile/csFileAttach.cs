/*
 * Three plain data classes for attachments and report files, with no logic. csFileAttach carries
 * one attachment between ClassAttachmentFile and its callers, and csFileReport supplies the name
 * and bytes that SavePishFarz writes.
 */
using System;
using System.Data.Linq;

namespace SharedDLL.fld_ControlClass.fld_ClassAttachmentFile
{
    public class csFileAttach
    {

        public string Description { get; set; }
        public Binary FileBinary { get; set; }
        /// <summary>
        /// Must include the leading dot, because OpenFile appends it directly to the generated file
        /// name.
        /// </summary>
        public string FileExtention { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Zero means the attachment is not yet stored: EditFileAttach inserts such items and
        /// updates those with a nonzero ID.
        /// </summary>
        public int idAttach { get; set; }
        public string Operation { get; set; }
        public int Referid { get; set; }
        public int OperationID { get; set; }
        public string Username { get; set; }
        public DateTime DateSet { get; set; }
        public int Row { get; set; }
        public int? TitleID { get; set; }
    }
    public class csAllReport
    {
        public int row { get; set; }
        public int ReportId { get; set; }
        public string FileName { get; set; }
        public string Title { get; set; }
        public bool IsDefault { get; set; }
        public int ReferId { get; set; }
        public string Description { get; set; }
        public Binary ReportFile { get; set; }
        public int UserId { get; set; }
        public DateTime DateSet { get; set; }
        public bool Active { get; set; }
        public int Pri { get; set; }
        public string AtfName { get; set; }
        public bool Select { get; set; }
    }
    public class csFileReport
    {
        public string FileName { get; set; }
        public Binary FileBinary { get; set; }

        public int ReferReport { get; set; }
        public string Title { get; set; }
    }
}
