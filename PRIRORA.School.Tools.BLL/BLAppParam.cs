/*
 * Loads and saves the application's settings as an XML-serialized AppParamModel in a fixed file,
 * reporting each outcome through a caller-supplied callback instead of a return value. GetAppParam
 * returns a fresh AppParamModel when the file does not exist yet, and SaveAppParam rewrites the
 * whole file on every save.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using PRIRORA.School.Tools.EntityFramework.Model;
using PRIRORA.School.Tools.IBLL;

namespace PRIRORA.School.Tools.BLL
{
    public class BLAppParam : IAppParam
    {
        /// <summary>
        /// Both methods use this path, which is resolved against the application base directory,
        /// not the working directory.
        /// </summary>
        private readonly string ParamFileName = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "prirora.school.tools.param");

        public void GetAppParam(System.Action<AppParamModel, System.Exception> callback)
        {
            try
            {
                if (File.Exists(ParamFileName))
                {
                    // FileShare.ReadWrite lets the read go ahead while another handle has the file
                    // open for writing.
                    using (Stream stream = new FileStream(ParamFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        XmlSerializer s = new XmlSerializer(typeof(AppParamModel));
                        AppParamModel appParamModel = (AppParamModel)s.Deserialize(stream);
                        stream.Close();
                        callback.Invoke(appParamModel, null);
                    }
                }
                else
                {
                    // A missing file is not an error: the caller gets default settings and a null
                    // exception.
                    callback.Invoke(new AppParamModel(), null);
                }
            }
            catch (Exception ex)
            {
                // Any I/O or deserialization failure reaches the caller as a null model plus the
                // exception.
                callback.Invoke(null, ex);
            }
        }

        public void SaveAppParam(AppParamModel appParamModel, System.Action<bool, System.Exception> callback) 
        {
            StreamWriter fs = null;
            XmlSerializer x = new XmlSerializer(typeof(AppParamModel));
            try
            {
                // With append set to false the file is truncated, so each save replaces the
                // previous contents.
                fs = new StreamWriter(ParamFileName, false);
                x.Serialize(fs, appParamModel);
                fs.Close();
                callback.Invoke(true, null);
            }
            catch (Exception ex)
            {
                callback.Invoke(false, ex);
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }
    }
}
