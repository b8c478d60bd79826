/*
 * Small about dialog that fills its title, product name and version from attributes of the running
 * assembly through reflection. It tells the main view when it closes by clearing that view's
 * IsAboutOpen flag.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using MBUS_Param.GUI;

namespace Syrevo.GUI
{
    partial class AboutBox1 : Form
    {
        /// <summary>
        /// Main view whose IsAboutOpen flag is reset when this dialog closes, so it must not be
        /// null at that point.
        /// </summary>
        public XMain xmain;

        public AboutBox1(XMain xmain)
        {
            InitializeComponent();
            this.xmain = xmain;
            //  Detailierte Version wird im Label ausgegeben
            this.Text = String.Format("Info about {0}", AssemblyTitle);
            // AssemblyProduct gives an empty label when the assembly has no product attribute.
            labelProductName.Text = AssemblyProduct;
            labelVersion.Text = String.Format("Version: {0}", AssemblyVersion.Remove(AssemblyVersion.Length - 2));
        }

        //  Reflektiert die Anwendung und gibt Informationen über die Anwendung aus
        #region Assemblyattributzugriff

        public string AssemblyTitle
        {
            get
            {
                // The title attribute is used when it is present and not empty. Otherwise the
                // assembly's file name without extension is taken from its CodeBase location.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyDescription
        {
            get
            {
                // This accessor and the ones after it return an empty string when the assembly
                // lacks the attribute, and otherwise the value of its first instance.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion

        private void AboutBox1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Records on the main view that no about dialog is open any more.
            xmain.IsAboutOpen = false;
        }
    }
}
