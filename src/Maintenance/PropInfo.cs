using System.ComponentModel;
using System.Drawing.Design;

namespace Maintenance
{
    /// <summary>
    /// Root object for the advanced settings property grid. Each child groups one settings area and
    /// copies its values back on Apply.
    /// </summary>
    internal class PropInfo : IPropGridProperties
    {
        SoundLoggerProp soundlogger = new SoundLoggerProp();
        MiscProp miscprop = new MiscProp();
        FtpProp ftpprop = new FtpProp();
        MailProp mailprop = new MailProp();

        public override string ToString()
        {
            // An empty string stops the grid from showing the type name as the value of this root
            // object.
            return string.Empty;
        }

        /// <summary>
        /// Applies each group in a fixed order. A later group sees the shared settings as already
        /// changed by the earlier ones.
        /// </summary>
        public void Apply()
        {
            soundlogger.Apply();
            miscprop.Apply();
            ftpprop.Apply();
            mailprop.Apply();
        }

        [Description("Sound logger settings")]
        [DisplayName("Sound logger")]
        [Category("Snooper")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SoundLoggerProp SoundLogger { get { return soundlogger; } set { soundlogger = value; } }


        [Description("Sound logger settings")]
        [DisplayName("Misc")]
        [Category("Snooper")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MiscProp Miscprop { get { return miscprop; } set { miscprop = value; } }


        [Description("FTP settings")]
        [DisplayName("FTP")]
        [Category("Snooper")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public FtpProp FtpProp { get { return ftpprop; } set { ftpprop = value; } }


        [Description("Mail settings")]
        [DisplayName("Mail")]
        [Category("Snooper")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MailProp MailProp { get { return mailprop; } set { mailprop = value; } }
    }
}
