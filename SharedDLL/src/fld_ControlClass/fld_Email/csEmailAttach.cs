/*
 * Describes one email attachment: file name, extension, description, content as a LINQ to SQL
 * Binary, a file address, and the operation, reference and user it belongs to. DateSet is
 * non-nullable, so it reads DateTime.MinValue until it is assigned.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Email
{
    public class csEmailAttach
    {
        public string Description { get; set; }
        public System.Data.Linq.Binary FileBinary { get; set; }
        public string FileExtention { get; set; }
        public string FileName { get; set; }
        public int idAttach { get; set; } 
        public string Operation { get; set; }
        public int Referid { get; set; }
        public int OperationID { get; set; }
        public string Username { get; set; }
        public DateTime DateSet { get; set; } 
        public string FileAddress { get; set; }
    }
}
