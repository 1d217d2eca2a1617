/*
 * Resizes an uploaded image stream and saves it as a JPEG file, either cropped to a centered
 * square or scaled down to fit a maximum side length. It also queries and inserts auction photo
 * rows through its own LINQ to SQL data context, where inserts are only queued until Save submits
 * them.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Drawing;
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Linq;

namespace AukcniSystem.Models.UploadFotky
{
    public class ImageModel
    {
        [Required]
        public HttpPostedFileWrapper ImageUploaded
        { get; set; }

        /// <summary>
        /// metoda pro pomenseni a oriznuti fotky
        /// </summary>
        public static void ResizeAndSave(string savePath, string fileName, Stream imageBuffer, int maxSideSize, bool makeItSquare)
        {
            using (var srcImage = Image.FromStream(imageBuffer))
            {
                var newWidth = 0;
                var newHeight = 0;

                if (makeItSquare)
                {
                    //tvorba ctverce
                    var sideSize = (srcImage.Width >= srcImage.Height) ? srcImage.Height : srcImage.Width;
                    // Scales the shorter side to exactly maxSideSize, so the longer side ends up
                    // at or above it; e.g. 800x600 with 300 gives ratio 0.5 and 400x300.
                    var ratio = (double)maxSideSize / sideSize;
                    newWidth = Convert.ToInt32(ratio * srcImage.Width);
                    newHeight = Convert.ToInt32(ratio * srcImage.Height);

                    using (Bitmap resizedImage = new Bitmap(srcImage, newWidth, newHeight))
                    {
                        //vygenerovani offsetu pro oriznuti
                        var xOffset = (newWidth - maxSideSize) / 2;
                        // Half the excess on each axis centers the crop; for 400x300 and 300 this
                        // gives xOffset 50 and yOffset 0.
                        var yOffset = (newHeight - maxSideSize) / 2;

                        using (Bitmap dstImage = new Bitmap(maxSideSize, maxSideSize))
                        using (Graphics graphics = Graphics.FromImage(dstImage))
                        {
                            //nastaveni parametrů
                            graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                            // Copies only the maxSideSize square that starts at the offsets in the
                            // scaled bitmap into the destination.
                            graphics.DrawImage(resizedImage, new Rectangle(0, 0, maxSideSize, maxSideSize), xOffset, yOffset, maxSideSize, maxSideSize, GraphicsUnit.Pixel);

                            //pouze jpg typ
                            dstImage.Save(savePath + fileName + ".jpg", ImageFormat.Jpeg);
                        }
                    }
                }
                else
                {
                    //zjisti jaka sirka nebo vyska je vetsi
                    var maxValueFromSides = (srcImage.Width >= srcImage.Height) ? srcImage.Width : srcImage.Height;

                    //pokud je vyska nebo sirka fotky vetsi nez maximum, tak se upravi velikost fotky co je prilis velka
                    //pokud nejedna ani jedna strana neni prilis velika vrati se puvodni velikost
                    if (maxValueFromSides > maxSideSize)
                    {
                        // Scales by the longer side so both sides fit; e.g. 1200x900 with max 600
                        // gives ratio 0.5 and 600x450. Images already within the limit keep their
                        // size and are never enlarged.
                        var ratio = (double)maxSideSize / maxValueFromSides;
                        newWidth = Convert.ToInt32(ratio * srcImage.Width);
                        newHeight = Convert.ToInt32(ratio * srcImage.Height);
                    }
                    else
                    {
                        newWidth = srcImage.Width;
                        newHeight = srcImage.Height;
                    }

                    using (Bitmap dstImage = new Bitmap(srcImage, newWidth, newHeight))
                    {
                        // The file name and ".jpg" are appended directly to savePath, so savePath
                        // must already end with a path separator.
                        dstImage.Save(savePath + fileName + ".jpg", ImageFormat.Jpeg);
                    }
                }
            }
        }

        private AukcniSystemDataContext db = new AukcniSystemDataContext();

        public IQueryable<fotky_aukce> DejFotkyKAukci(long idAukce)
        {
            return db.fotky_aukces.Where(tbFotkyAukce => tbFotkyAukce.id_aukce == idAukce);
        }

        public int JeFotka(long idAukce)
        {
            // Counts the photos stored for the auction, giving zero when there are none.
            return db.fotky_aukces.Where(tbFotky => tbFotky.id_aukce == idAukce).Count();
        }

        public aukce VratAukciPodleID(int idAukce)
        {
            // Returns null when no auction matches; SingleOrDefault throws if more than one row
            // matches.
            return db.aukces.SingleOrDefault(id => id.id_aukce == idAukce);
        }

        public void UlozFotkuDoDB(fotky_aukce fotka)
        {
            // The row is only queued here and is written when Save is called on this same
            // instance.
            db.fotky_aukces.InsertOnSubmit(fotka);
        }

        public void Save()
        {
            db.SubmitChanges();
        }

    }
}
