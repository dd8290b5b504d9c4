namespace Mileto.Excel2013AddIn
{
    /// <summary>
    /// The part of ThisAddIn that the Office tools generate: the host hands it its factory and
    /// Application and asks it for its ribbons.
    /// </summary>
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        internal Microsoft.Office.Interop.Excel.Application Application;

        protected override void Initialize(Microsoft.Office.Tools.Excel.ApplicationFactory factory, Microsoft.Office.Interop.Excel.Application application)
        {
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
            this.Application = application;
            this.InternalStartup();
        }

        protected override Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.RibbonBase[] { new Mileto() };
        }
    }

    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }

        internal static Microsoft.Office.Tools.Excel.ApplicationFactory Factory { get; set; }

        /// <summary>
        /// The ribbons made with the current factory.
        /// </summary>
        internal static ThisRibbonCollection Ribbons
        {
            get { return new ThisRibbonCollection(Factory.GetRibbonFactory()); }
        }
    }
}
