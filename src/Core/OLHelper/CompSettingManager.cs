/*
 * Keeps the open company's settings in one static instance. Reset and SetData replace that
 * instance rather than editing it, and GetData writes it out as a string. Code that kept a
 * reference to the old instance does not see the replacement.
 */
using System;
using GARTEVEX.Core.Common;

namespace Gartevex.Core.OLHelper
{
    /// <summary>
    /// Holds the open company's settings, kept serialized in tblCompany.settings.
    /// </summary>
    public static class CompSettingManager
    {
        public static CompSettings settings = new CompSettings();

        public static void Reset()
        {
            settings = new CompSettings();
        }

        public static void SetData(string data)
        {
            // A null or empty string gives default settings instead of being deserialized.
            settings = string.IsNullOrEmpty(data) ? new CompSettings() : CompSettings.dser(new DeSerializer(data));
        }

        public static string GetData()
        {
            Serializer sr = new Serializer();
            settings.ser(sr);
            return sr.GetString();
        }
    }
}
