namespace Maintenance
{
    using System.ComponentModel;

    /// <summary>
    /// Mail settings. Copies the settings when constructed. Edits stay local until Apply writes
    /// them back.
    /// </summary>
    internal class MailProp
    {
        private string mailBodyText = IniSettings.MailBodyText;
        private int mailMaxSize = IniSettings.MailMaxSize;
        private bool mailSendWithoutAttachment = IniSettings.MailSendWithoutAttachment;

        public override string ToString()
        {
            return string.Empty;
        }

        public void Apply()
        {
            IniSettings.MailBodyText = this.mailBodyText;
            IniSettings.MailMaxSize = this.mailMaxSize;
            IniSettings.MailSendWithoutAttachment = this.mailSendWithoutAttachment;
        }

        [Category("Mail"), DisplayName("Body"), Description("Body text of the mail")]
        public string MailBodyText { get { return mailBodyText; } set { mailBodyText = value; } }

        [Category("Mail"), DisplayName("Max size"), Description("Largest attachment to send, (default = 10000)")]
        public int MailMaxSize { get { return mailMaxSize; } set { mailMaxSize = value; } }

        [Category("Mail"), DisplayName("Send without attachment"), Description("Send the mail without the sound file, (default = false)")]
        public bool MailSendWithoutAttachment { get { return mailSendWithoutAttachment; } set { mailSendWithoutAttachment = value; } }
    }
}
