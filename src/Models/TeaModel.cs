/*
 * Holds one tea offered for sale, with its picture as a WPF BitmapImage. It converts that picture
 * to and from bytes and validates its own fields. The IDataErrorInfo indexer and IsValid both go
 * through getValidationError. That method checks only the names in ValidatedProperties and hands
 * each one to its own rule. CreateTea is the only method that sets the two ids.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Media.Imaging;
using TeaRoomMVVM.ViewModels;

namespace TeaRoomMVVM.Models
{
    public class TeaModel : IDataErrorInfo
    {
        #region Properties

        public decimal IdSortiment { get; private set; }
        public decimal IdTea { get; private set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Country { get; set; }
        public string Description { get; set; }
        public BitmapImage  Image { get; set; }
        public decimal Cost { get; set; }

        #endregion


        public static TeaModel CreateNewTea() { return new TeaModel(); }

        public static TeaModel CreateTea(decimal idSortiment, decimal idTea, string name, string type, string country, string description, BitmapImage image, decimal cost)
        {
            return new TeaModel
            {
                IdSortiment = idSortiment,
                IdTea = idTea,
                Name = name,
                Type = type,
                Country = country,
                Description = description,
                Image = image,
                Cost = cost
            };
        }

        #region Constructors / Initializers / Destructors

        protected TeaModel()
        {

        }

        #endregion


        /// <summary>
        /// The image is re-encoded as JPEG on every call, so the bytes are a lossy copy rather than
        /// the original file data. A null image gives null bytes.
        /// </summary>
        public static byte[] ImageToByte(BitmapImage bitmapImage)
        {
            if (bitmapImage == null) { return null; }
            byte[] buffer;
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
            using (MemoryStream stream = new MemoryStream())
            {
                encoder.Save(stream);
                buffer = stream.ToArray();
            }
            return buffer;
        }

        /// <summary>
        /// This is the reverse of ImageToByte. A null buffer gives a null image.
        /// </summary>
        public static BitmapImage ImageConvert(byte[] buffer)
        {
            BitmapImage image = null;
            if (buffer != null)
            {
                using (MemoryStream ms = new MemoryStream(buffer))
                {
                    ms.Seek(0, SeekOrigin.Begin);
                    image = new BitmapImage();
                    image.BeginInit();
                    // OnLoad makes EndInit read the whole stream at once, which keeps the image
                    // usable after the using block disposes the stream.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = ms;
                    image.EndInit();
                }
            }

            return  image;
        }

        #region IDataErrorInfo Members


        /// <summary>
        /// Returning null reports no error for the object as a whole, so errors surface only per
        /// property through the indexer.
        /// </summary>
        string IDataErrorInfo.Error
        {
            get { return null; }
        }

        string IDataErrorInfo.this[string propertyName]
        {
            get
            {
                return this.getValidationError(propertyName);
            }
        }

        #endregion // IDataErrorInfo Members

        #region Validation

        /// <summary>
        /// Returns true if this object has no validation errors.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // This stops at the first failing property. For example, a blank Name makes it
                // false without checking Cost.
                foreach (string property in ValidatedProperties)
                    if (this.getValidationError(property) != null)
                        return false;

                return true;
            }
        }

        /// <summary>
        /// A name added here also needs a matching case in getValidationError, or it reaches the
        /// default branch and Debug.Fail fires in debug builds.
        /// </summary>
        static readonly string[] ValidatedProperties = 
        {
            "Name",
            "Type",
            "Country",
            "Cost"
        };

        /// <summary>
        /// Returns a message describing a validation error for the 
        /// specified property.  If there are no errors, returns null.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        string getValidationError(string propertyName)
        {
            // Names outside the list, such as Description or Image, count as valid without
            // reaching the switch. So the default branch runs only if the list and the cases
            // disagree.
            if (Array.IndexOf(ValidatedProperties, propertyName) < 0)
                return null;

            string error = null; // innocent until proven guilty

            switch (propertyName)
            {
                case "Name":
                    error = this.validateName();
                    break;
                case "Type":
                    error = this.validateType();
                    break;
                case "Country":
                    error = this.validateCountry();
                    break;
                case "Cost":
                    error = this.validateCost();
                    break;
                default:
                    Debug.Fail("Unexpected property being validated on Tea: " + propertyName);
                    break;
            }
            return error;
        }

        string validateName()
        {
            // Each of these rules returns a fixed message when its field fails and null when it
            // passes.
            if (IsStringMissing(Name))
            {
                return "Není vyplněno jméno.";
            }
            return null;
        }

        string validateType()
        {
            if (IsStringMissing(Type))
            {
                return "Není vybrán žádný typ čaje.";
            }
            return null;
        }
        string validateCountry()
        {
            if (IsStringMissing(Country))
            {
                return "Není vybrána žádná země původu čaje.";
            }
            return null;
        }

        string validateCost()
        {
            // Zero passes: a Cost of 0 is valid, while -0.01 returns the message.
            if (Cost < 0)
            {
                return "Je nutné zadat kladnou nebo nulovou cenu.";
            }
            return null;
        }

        /// <summary>
        /// Whitespace counts as missing, so "   " trims to empty and fails. IsNullOrEmpty runs
        /// first, which means Trim is never called on null.
        /// </summary>
        static bool IsStringMissing(string value)
        {
            return
                String.IsNullOrEmpty(value) ||
                value.Trim() == String.Empty;
        }

        #endregion // Validation
    }
}
