using System;

namespace Garvidor.Enterprise.Common.ReportClass.AssessmentService
{
    /// <summary>
    /// Summary information of an image.
    /// </summary>
    [Serializable]
    public class ImageSummary
    {
        /// <summary>The image id.</summary>
        public Guid ImageId = Guid.Empty;

        /// <summary>The image comments.</summary>
        public string Comments = null;

        /// <summary>The thumbnail data.</summary>
        public byte[] Thumbnail = new byte[0];

        /// <summary>The image width.</summary>
        public int ImageWidth = 0;

        /// <summary>The image height.</summary>
        public int ImageHeight = 0;

        /// <summary>The image size.</summary>
        public int ImageSize = 0;

        /// <summary>The file name.</summary>
        public string FileName = "";

        /// <summary>The sequence number.</summary>
        public int SequenceNumber = 0;

        /// <summary>Whether the image is held.</summary>
        public bool IsHeld = false;

        /// <summary>
        /// Initialises a new instance of the <see cref="ImageSummary"/> class.
        /// </summary>
        public ImageSummary()
        {
        }
    }

    /// <summary>
    /// Image summary with author and creation date.
    /// </summary>
    [Serializable]
    public class ImageSummary2 : ImageSummary
    {
        /// <summary>The author name.</summary>
        public string AuthorName;

        /// <summary>The author id.</summary>
        public Guid AuthorId;

        /// <summary>The creation date.</summary>
        public DateTime CreatedDate = DateTime.Now;

        /// <summary>
        /// Initialises a new instance of the <see cref="ImageSummary2"/> class.
        /// </summary>
        public ImageSummary2()
        {
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="ImageSummary2"/> class from an image summary.
        /// </summary>
        /// <param name="sum">The image summary to copy.</param>
        public ImageSummary2(ImageSummary sum)
            : this()
        {
            Comments = sum.Comments;
            ImageHeight = sum.ImageHeight;
            ImageId = sum.ImageId;
            ImageSize = sum.ImageSize;
            ImageWidth = sum.ImageWidth;
            IsHeld = sum.IsHeld;
            SequenceNumber = sum.SequenceNumber;
            FileName = sum.FileName;
            Thumbnail = sum.Thumbnail;
        }
    }

    /// <summary>
    /// Summary information of a local note.
    /// </summary>
    [Serializable]
    public class LocalNoteSummary
    {
        /// <summary>The creation date.</summary>
        public DateTime DateCreated = DateTime.MinValue;

        /// <summary>The note header.</summary>
        public string Header = null;

        /// <summary>The note body.</summary>
        public string Body = null;

        /// <summary>The note author.</summary>
        public string Author = null;

        /// <summary>
        /// Initialises a new instance of the <see cref="LocalNoteSummary"/> class.
        /// </summary>
        public LocalNoteSummary()
        {
        }
    }
}
