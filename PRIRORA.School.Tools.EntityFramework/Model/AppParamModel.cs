/*
 * Holds three string settings for the application. The settings are marked for XmlSerializer, so
 * each can be written to or read from XML as an element under the root element.
 */
using System;
using System.Runtime.Serialization;

namespace PRIRORA.School.Tools.EntityFramework.Model
{
    /// <summary>
    /// 应用程序参数
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute]
    public class AppParamModel
    {
        [System.Xml.Serialization.XmlElement]
        [DataMember]
        public string ServerAddress { get; set; }

        /// <summary>
        /// 皮肤名称
        /// </summary>
        [DataMember]
        [System.Xml.Serialization.XmlElement]
        public string ThemeName { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlElement]
        public string TaskPath { get; set; }


    }
}
