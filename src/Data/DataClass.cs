/*
 * Stores objects as encrypted XML files and reads them back. Serialize and DeSerialize turn an
 * object into XML bytes with XmlSerializer and pass the bytes through Encode/Decode, which wrap a
 * DES transform with a fixed key and IV. ReadData and WriteData are the public entry points.
 * DeepCopy does the same round trip through a temporary file to get an independent copy of an
 * object. SaveProject builds a ProjectType from the selected motor and load, its arguments and the
 * static ProjectClass values, then writes it through WriteData, so ReadData with a ProjectType
 * instance can load it again.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace BelveVik.Data
{
    public class DataClass
    {
        /// <summary>
        /// Only the runtime type of data is used, and its contents are ignored. The result is a new
        /// object that the caller has to cast. data must not be null, because GetType is called on
        /// it.
        /// </summary>
        public object ReadData(object data, string fileName)
        {
            return DeSerialize(data.GetType(), fileName); 
        }

        public void WriteData(object data, string fileName)
        {
            Serialize(data, fileName);
        }

        private void Serialize(object data, string fileName)
        {
            // The XmlSerializer is built from the runtime type, so ReadData needs an instance of
            // the same type to read the file back.
            XmlSerializer xml = new XmlSerializer(data.GetType());

            MemoryStream memoryStream = new MemoryStream();
            xml.Serialize(memoryStream, data);

            // The plain XML is first written to the file with FileMode.Create, and the stream is
            // closed.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            memoryStream.WriteTo(fs);
            memoryStream.Close();
            fs.Close();

            // MemoryStream.ToArray still returns the contents after Close, so encoding the already
            // closed stream works.
            MemoryStream encodedMemStream = Encode(memoryStream);
            memoryStream.Close();

            // FileMode.Create truncates the file again, so the file ends up holding only the
            // encrypted bytes that DeSerialize expects.
            FileStream fs2 = new FileStream(fileName, FileMode.Create);
            encodedMemStream.WriteTo(fs2);
            encodedMemStream.Close();
            fs2.Close();
        }

        /// <summary>
        /// Copies an object by running it through the same serialize, encrypt, decrypt and
        /// deserialize path as WriteData and ReadData, using a temporary file in between. The copy
        /// only carries state that XmlSerializer handles, so the type needs a public parameterless
        /// constructor and public read/write members. data must not be null.
        /// </summary>
        public static object DeepCopy(object data)
        {
            // GetTempFileName creates an empty file, and FileMode.Create overwrites it below.
            string fileName = Path.GetTempFileName();
            XmlSerializer xml = new XmlSerializer(data.GetType());

            MemoryStream memoryStream = new MemoryStream();
            xml.Serialize(memoryStream, data);
            MemoryStream encodedMemStream = Encode(memoryStream);
            memoryStream.Close();
            // Lagre til fil

            FileStream fsw = new FileStream(fileName, FileMode.Create);
            encodedMemStream.WriteTo(fsw);
            encodedMemStream.Close();
            fsw.Close();

            // les fil

            Type type = data.GetType();

            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite))
            {
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, (int)fs.Length);

                // The buffer is decrypted with the same key and IV used by Encode, which gives
                // back the exact XML bytes.
                byte[] decodedBuffer = Decode(buffer);

                MemoryStream memoryStream2 = new MemoryStream(decodedBuffer);

                xml = new XmlSerializer(type);

                data = xml.Deserialize(memoryStream2);
            }
            // Failures while deleting the temporary file are swallowed, because the copy has
            // already been deserialized by this point.
            try
            {
                File.Delete(fileName);
            }
            catch
            {
                // ignore if this fails, doesen't matter
            }
            return data;
        }

        /// <summary>
        /// The whole XML buffer is encrypted in a single TransformFinalBlock call. DES pads the
        /// output up to a multiple of its 8-byte block, so 20 bytes of XML become 24 encrypted
        /// bytes.
        /// </summary>
        static private MemoryStream Encode(MemoryStream ms)
        {
            byte[] msg = ms.ToArray();
            byte[] msgEncrypted = EncryptText(msg);
            return new MemoryStream(msgEncrypted);
        }

        /// <summary>
        /// Only undoes Encode: bytes that were not produced by EncryptText fail inside DecryptText.
        /// </summary>
        static private byte[] Decode(byte[] encodedBuffer)
        {
            byte[] decryptBytes = DecryptText(encodedBuffer);
           
            return decryptBytes;
        }

        /// <summary>
        /// Reads the whole file into memory, decrypts it and deserializes it as type. A file
        /// holding plain XML, or written with a different key, throws during decryption or XML
        /// parsing rather than returning null.
        /// </summary>
        private object DeSerialize(System.Type type, string fileName)
        {
            object data = null;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, (int)fs.Length);

                byte[] decodedBuffer = Decode(buffer);
                MemoryStream memoryStream = new MemoryStream(decodedBuffer);

                XmlSerializer xml = new XmlSerializer(type);
                data = xml.Deserialize(memoryStream);    
            }
            return data;
        }

        static private byte[] EncryptTextDPAPI( byte[] bMsg )
        {
            byte[] additionalEntropy = {0,0,0,0,0,0,0,0};

            byte[] bEncrypted = ProtectedData.Protect( bMsg, additionalEntropy, DataProtectionScope.CurrentUser );
            return bEncrypted;
        }

        static private byte[] DecryptTextDPAPI( byte[] bEnc )
        {
            UTF8Encoding UTF8= new UTF8Encoding();
            byte[] additionalEntropy = {0,0,0,0,0,0,0,0};

            byte[] msgDecrypted = ProtectedData.Unprotect( bEnc, additionalEntropy, DataProtectionScope.CurrentUser );
            return msgDecrypted;
        }

        /// <summary>
        /// DES encryption that uses the UTF-8 bytes of a fixed string as the key and the fixed
        /// 8-byte array as the IV. CreateEncryptor needs both to be 8 bytes long, and DecryptText
        /// must use the same pair.
        /// </summary>
        static private byte[] EncryptText( byte[] bMsg )
        {
            DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider();
            UTF8Encoding UTF8= new UTF8Encoding();

            byte[] key;
            key = UTF8.GetBytes( "KEY_HERE" );

            byte[] additionalEntropy = {0,0,0,0,0,0,0,0};

            ICryptoTransform cryptoTransform = desCryptoProvider.CreateEncryptor(key, additionalEntropy);
            byte[] bEncrypted = cryptoTransform.TransformFinalBlock( bMsg, 0, bMsg.Length );
            return bEncrypted;
        }

        /// <summary>
        /// Mirror of EncryptText with the same key and IV. TransformFinalBlock removes the padding,
        /// so the result has the original length.
        /// </summary>
        static private byte[] DecryptText( byte[] bEnc )
        {
            DESCryptoServiceProvider desCryptoProvider = new DESCryptoServiceProvider();
            UTF8Encoding UTF8= new UTF8Encoding();

            byte[] key;
            key = UTF8.GetBytes( "KEY_HERE" );

            byte[] additionalEntropy = new byte[] { 0,0,0,0,0,0,0,0 };

            ICryptoTransform cryptoTransform = desCryptoProvider.CreateDecryptor(key, additionalEntropy );
            byte[] msgDecrypted = cryptoTransform.TransformFinalBlock(bEnc, 0, bEnc.Length );

            return msgDecrypted;
        }

        /// <summary>
        /// Encodes the text as UTF-8, encrypts it with the byte overload, and returns the result as
        /// Base64 so it can be stored as text.
        /// </summary>
        static private string EncryptText(string textToEncrypt)
        {
            UTF8Encoding UE = new UTF8Encoding();
            byte[] arrBytes = UE.GetBytes(textToEncrypt);
            string encrypted = Convert.ToBase64String(EncryptText(arrBytes));
            return encrypted;
        }

        static private string DecryptText(string textToDecrypt)
        {
            byte[] arrBytes = Convert.FromBase64String(textToDecrypt);
            string decrypted = Convert.ToBase64String(DecryptText(arrBytes));
            return decrypted;
        }

        /// <summary>
        /// motors.SelectedMotor is read without a null check, so a motor must already be selected
        /// when this is called.
        /// </summary>
        internal void SaveProject(string fileName, MotorClass motors, LoadClass loads, bool byPassContactor,
                                  int numberOfStarts, int onFactor, int selectedLoadIndex,
                                  bool saveManufacturerAndTypeDesignation)
        {
            ProjectType project = new ProjectType();
            // When no load is selected, SelectedLoad stays null and LoadShaftSpeed keeps its
            // default of 0.
            if (loads.SelectedLoad != null)
            {
                project.SelectedLoad = loads.SelectedLoad.LoadData;
                project.LoadShaftSpeed = loads.SelectedLoad.LoadShaftSpeed;
            }
            project.SelectedMotor = motors.SelectedMotor.GetMotorDataType();
            
            // Reading .Value on these nullable ProjectClass values throws
            // InvalidOperationException if one of them has been set to null, so the inputs have to
            // be filled in first.
            project.AmbientTemperature = ProjectClass.AmbientTemperature.Value;
            project.ByPassContactor = byPassContactor;
            project.Frequency = ProjectClass.Frequency.Value;
            project.MainVolatage = ProjectClass.MainVoltage.Value;
            project.MaxAltitude = ProjectClass.MaxAltitude.Value;
            project.NumberOfStarts = numberOfStarts;
            project.OnFactor = onFactor;
            project.ByPassContactor = byPassContactor;

            // When the flag is off, empty strings are stored rather than null.
            if (saveManufacturerAndTypeDesignation)
            {
                project.MotorManufacturer = motors.SelectedMotor.Manufacturer;
                project.MotorTypeDesignation = motors.SelectedMotor.TypeDesignation;
            }
            else
            {
                project.MotorManufacturer = "";
                project.MotorTypeDesignation = "";
            }
            project.SelectedLoadIndex = selectedLoadIndex;
            project.UserEditedLoadCurve = loads.UserEditedTypeCurve;
            project.PowerInService = ProjectClass.PowerInService.Value;
            project.RelativeStartingCurrent = ProjectClass.RelativeStartingCurrent.Value;
            // ProjectType.LoadShaft is a plain double, so a null LoadShaft is saved as -1.
            project.LoadShaft = (ProjectClass.LoadShaft != null) ? ProjectClass.LoadShaft.Value : -1;

            // The project is written through WriteData, which means the file on disk is encrypted
            // XML.
            WriteData(project, fileName);
        }
    }
}
