// AppDomainUtils is a namespace (CreateMenu, About, EHelpWeb import it; TypeDataSetAttribute lies under
// it); the callers that write AppDomainUtils.X with "using IxneVio.Utilities" reach it through this alias.
global using AppDomainUtils = IxneVio.Utilities.AppDomainUtils;
using System;
using System.IO;
using Ac.Products;

namespace IxneVio.Utilities.AppDomainUtils
{
    /// <summary>
    /// The add-in's settings for the running app domain: language, product and sub-product (which
    /// name the data folder), help address and component name.
    /// </summary>
    public static class ConfigAppDomain
    {
        static string language, helpAdress, componentName;

        public static string Product { get; private set; }
        public static string SubProduct { get; private set; }

        /// <summary>The language the app domain was set up with, else the given one.</summary>
        public static string GetDesiredLanguage(string defaultLanguage)
        {
            return string.IsNullOrWhiteSpace(language) ? defaultLanguage : language;
        }

        /// <summary>Sets the app domain up; the data folder is made here, and a failure is kept as a global error.</summary>
        public static void InitAppDomain(string lang, string product, string subProduct, string helpUrl)
        {
            language = lang;
            Product = product;
            SubProduct = subProduct;
            helpAdress = helpUrl;
            try { Directory.CreateDirectory(ApplicationData.Folder); }
            catch (Exception ex) { GlobalErrorHandler.Errors.Add(ex); }
        }

        public static void SetComponentName(string componentName)
        {
            ConfigAppDomain.componentName = componentName;
        }

        /// <summary>The help address the app domain was set up with (null before InitAppDomain).</summary>
        public static string GetHelpAdress(Component component)
        {
            return helpAdress;
        }
    }
}
