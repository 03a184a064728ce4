/*
 * Stores per-field validation settings as named ".val" profiles in the settings folder. Each of
 * the four fields, RFID, NLISID, PIC and NVD, has a ValidationItem. It records whether a length,
 * contents or blank problem counts as an error, a warning or nothing, and whether to upload
 * despite errors. The levels are stored as the strings "Error", "Warning" and "Ignore" and are
 * read as the integer codes defined below. Profiles are XML-serialized, and a "default" profile is
 * created with constructor defaults when none exists.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace NLISConnect
{
    public sealed class ValidationControl
    {
        public const string ErrorValue = "Error";
        public const string WarningValue = "Warning";
        public const string IgnoreValue = "Ignore";
        /// <summary>
        /// Integer severity codes, where a higher number means more severe. The Enum properties on
        /// ValidationItem return 1 to 3. OK (0) is not produced by any code shown here.
        /// </summary>
        public const int OK = 0;
        public const int Ignore = 1;
        public const int Warning = 2;
        public const int Error = 3;
        private UserSettings _settings = UserSettings.Instance;

        #region ListProfiles
        /// <summary>
        /// Returns the ".val" file names without the extension. A "default" profile is written if
        /// no such file exists, in any letter case, and it appears in the list from the next call
        /// onward.
        /// </summary>
        public String[] GetProfileNames()
        {
            ArrayList tmpArr = new ArrayList();
            bool StandardDefined = false;
            DirectoryInfo Dir = new DirectoryInfo(_settings.FactorySettings.FileLocation + @"/settings");
            FileInfo[] Files;
            Files = Dir.GetFiles("*.val");
            foreach (FileInfo CurFile in Files)
            {
                tmpArr.Add(CurFile.Name.Replace(".val", ""));
                if (string.Compare(CurFile.Name.Replace(".val", ""), "default", true) == 0)
                    StandardDefined = true;
            }
            if (!StandardDefined)
            {
                ValidationProfile tmpProfile = new ValidationProfile();
                Save("default", tmpProfile);
            }
            return (String[])tmpArr.ToArray(typeof(String));
        }  
        #endregion

        #region Load/Save
        /// <summary>
        /// Any failure, such as a missing file or bad XML, returns a profile built with the default
        /// constructor. Elements absent from a file that otherwise reads correctly keep their
        /// constructor defaults, because XmlSerializer constructs the object before setting
        /// properties.
        /// </summary>
        public ValidationProfile Load(String FileName)
        {
            ValidationProfile OC = new ValidationProfile();
            String FilePath = (_settings.FactorySettings.FileLocation + "settings/") + FileName + ".val";

            FileStream fs = null;
            try
            {
                XmlSerializer reader = new XmlSerializer(typeof(ValidationProfile));
                fs = new FileStream(FilePath, FileMode.Open);
                OC = (ValidationProfile)reader.Deserialize(fs);
                fs.Close();
                fs = null;
                return OC;
            }
            catch
            {
                if (fs != null)
                    fs.Close();
                return OC;
            }
        }
        public void Save(String FileName)
        {
            Save(FileName, null);
        }
        /// <summary>
        /// Trims the name at its first dot that is not at the start, then overwrites the file. A
        /// null profile is saved with all default items.
        /// </summary>
        public void Save(String FileName, ValidationProfile VPObj)
        {
            int i;
            i = FileName.IndexOf('.');
            if (i > 0)
                FileName = FileName.Substring(0, i);
            String path = (_settings.FactorySettings.FileLocation + "settings/") + FileName + ".val";
            if (VPObj == null)
            {
                VPObj = new ValidationProfile();
                
            }
            XmlSerializer serializer = new XmlSerializer(typeof(ValidationProfile));
            StreamWriter writer = new StreamWriter(path);
            serializer.Serialize(writer, VPObj);
            writer.Flush();
            writer.Close();
        }
        #endregion
    }

    /// <summary>
    /// Every field has a ValidationItem from the constructor, so a new or deserialized profile has
    /// no null items unless one is set to null explicitly.
    /// </summary>
    [Serializable]
    public class ValidationProfile
    {
        #region properties
        private ValidationItem rfid;
        private ValidationItem nlisid;
        private ValidationItem pic;
        private ValidationItem nvd;
        public ValidationItem RFID
        {
            get { return rfid; }
            set { rfid = value; }
        }
        public ValidationItem NLISID
        {
            get { return nlisid; }
            set { nlisid = value; }
        }
        public ValidationItem PIC
        {
            get { return pic; }
            set { pic = value; }
        }
        public ValidationItem NVD
        {
            get { return nvd; }
            set { nvd = value; }
        }
        #endregion
        public ValidationProfile()
        {
            rfid = new ValidationItem();
            nlisid = new ValidationItem();
            pic = new ValidationItem();
            nvd = new ValidationItem();
        }
    }
    public class ValidationItem
    {
        private String validateLength = "";
        private String validateContents = "";
        private String validateBlank = "";
        private bool uploadIfError = true;
        public ValidationItem(String BlankVal, String LengthVal, String ContentsVal, bool UploadError)
        {
            validateLength = LengthVal;
            validateContents = ContentsVal;
            validateBlank = BlankVal;
            uploadIfError = UploadError;
        }
        /// <summary>
        /// Default rule: length and contents problems count as errors, a blank value is ignored,
        /// and uploading on error is allowed.
        /// </summary>
        public ValidationItem ()
        {
            validateLength = ValidationControl.ErrorValue;
            validateContents = ValidationControl.ErrorValue;
            validateBlank = ValidationControl.IgnoreValue;
            uploadIfError = true;
        }
        public bool UploadIfError
        {
            get { return uploadIfError; }
            set { uploadIfError = value; }
        }

        public String ValidateContents
        {
            get { return validateContents; }
            set { validateContents = value; }
        }
        public String ValidateLength
        {
            get { return validateLength; }
            set { validateLength = value; }
        }
        public String ValidateBlank
        {
            get { return validateBlank; }
            set { validateBlank = value; }
        }
        /// <summary>
        /// Maps the stored level string to its code by exact, case-sensitive comparison. Any other
        /// value, including "warning", "" or null, counts as Error (3). The Enum properties are
        /// get-only, so XmlSerializer does not write them to the file.
        /// </summary>
        public int ValidateContentsEnum
        {
            get 
            {
                switch (validateContents)
                {
                    case ValidationControl.ErrorValue:
                        return ValidationControl.Error;
                    case ValidationControl.WarningValue:
                        return ValidationControl.Warning;
                    case ValidationControl.IgnoreValue:
                        return ValidationControl.Ignore;
                }
                return ValidationControl.Error;
                
            }
          
        }
        /// <summary>
        /// Uses the same mapping, with the same fallback to Error, for the length check.
        /// </summary>
        public int ValidateLengthEnum
        {
            get
            {
                switch (validateLength)
                {
                    case ValidationControl.ErrorValue:
                        return ValidationControl.Error;
                    case ValidationControl.WarningValue:
                        return ValidationControl.Warning;
                    case ValidationControl.IgnoreValue:
                        return ValidationControl.Ignore;
                }
                return ValidationControl.Error;
            }
        }
        /// <summary>
        /// Uses the same mapping for the blank check. Although the stored default is "Ignore" (1),
        /// an unrecognised value still falls back to Error (3).
        /// </summary>
        public int ValidateBlankEnum
        {
            get
            {
                switch (validateBlank)
                {
                    case ValidationControl.ErrorValue:
                        return ValidationControl.Error;
                    case ValidationControl.WarningValue:
                        return ValidationControl.Warning;
                    case ValidationControl.IgnoreValue:
                        return ValidationControl.Ignore;
                }
                return ValidationControl.Error;
            }
        }
    }

}
