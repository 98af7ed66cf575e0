using System;
using System.Windows.Forms;

using RaltaLia.AcqInterfaces;
using RaltaLia.Instruments.LVGraph;
using RaltaLia.Localization;

namespace RaltaLia.LVDacEms.LVGraphEms
{
    public class LVGraphEmsModule : LVGraphModule
    {
        /// <summary>
        /// Arguments, when present, are: args[0] the acquisition URI, args[1] the parent window
        /// handle in decimal, args[2] the client port.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            LVLanguage.InitializeResourceManager();

            LVGraphEmsModule emsModule;
            LVGraph lvGraph;

            // Fewer than three arguments falls back to standalone mode with no parent window and
            // fixed local ports.
            if (args.Length >= 3)
            {
                // The factory port comes from the URI's port, so args[0] must hold a parsable URI.
                int factoryPort = RaltaLia.Net.LVTcpBase.ParseURIPort(args[0]);
                int clientPort = Int32.Parse(args[2]);

                // Convert.ToInt32 throws on a non-numeric or out-of-range handle, which stops
                // startup.
                emsModule = new LVGraphEmsModule(new IntPtr(Convert.ToInt32(args[1])), factoryPort);
                // ClientPort is set before Initialize so it is in place when the module starts.
                emsModule.ClientPort = clientPort;
                
                emsModule.Initialize();

                lvGraph = new LVGraph(emsModule, args[0], args[1]);
            }
            else
            {
                // Standalone mode gives the factory and the graph the same endpoint, on port
                // 9160, as the hosted mode gives both the port of args[0].
                emsModule = new LVGraphEmsModule(IntPtr.Zero, 9160);
                emsModule.Initialize();
                lvGraph = new LVGraph(emsModule, "tcp://localhost:9160/LVDacEmsAcq.rem", "");
            }

            lvGraph.run();
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public LVGraphEmsModule(IntPtr hParent, int port) : base(hParent, new LVGraphSettings())
        {
            // mAcqFactory is defined by the parent class LVGraphModule.
            mAcqFactory = (IFactory)Activator.GetObject(typeof(IFactory),
                "tcp://localhost:" + port + "/LVDacEmsAcq.rem");
        }

        /// <summary>
        /// Destructeur
        /// </summary>
        ~LVGraphEmsModule()
        {
        }

        public override void Dispose()
        {
        }

        /// <summary>
        /// Permet d'initialiser le module
        /// </summary>
        /// <returns>Code d'erreur si l'initialisation a échouée</returns>
        public override int Initialize()
        {
            // The form gets the parent handle so it can attach to the host window.
            base.Controls.Add(new LVGraphEmsModuleForm(mParentWindow));

            return 0;
        }
    }
}
