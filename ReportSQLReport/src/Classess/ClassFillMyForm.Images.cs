using System.Data.Linq;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Turns a stored product picture into an image for the report rows. A null binary gives
        /// null, so the row shows no picture. The stream stays open because Image.FromStream
        /// needs it for as long as the image is used.
        /// </summary>
        private System.Drawing.Image LoadImage(Binary image)
        {
            if (image == null)
                return null;
            byte[] data = image.ToArray();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(data);
            return System.Drawing.Image.FromStream(ms);
        }
    }
}
