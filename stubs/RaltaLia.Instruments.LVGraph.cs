// Stand-in for the maker's RaltaLia.Instruments.LVGraph library, which cannot be had. It holds the
// module and shows its window; the graph drawing is not rebuilt and the parent handle is not used.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RaltaLia.AcqInterfaces;

namespace RaltaLia.Instruments.LVGraph
{
    /// <summary>
    /// Settings of a graph module.
    /// </summary>
    public class LVGraphSettings
    {
    }

    /// <summary>
    /// Base of the modules that LVGraph runs.
    /// </summary>
    public class LVGraphModule
    {
        protected IntPtr mParentWindow;
        protected IFactory mAcqFactory;

        /// <summary>
        /// The forms of the module; LVGraph shows the first.
        /// </summary>
        public List<Form> Controls = new List<Form>();

        public int ClientPort { get; set; }

        public LVGraphModule(IntPtr hParent, LVGraphSettings settings)
        {
            mParentWindow = hParent;
        }

        public virtual int Initialize()
        {
            return 0;
        }

        public virtual void Dispose()
        {
        }
    }

    /// <summary>
    /// Base of the module forms.
    /// </summary>
    public class LVGraphModuleForm : Form
    {
        public LVGraphModuleForm(IntPtr hParent)
        {
            this.Load += delegate { Initialize(); };
        }

        protected virtual void Initialize()
        {
        }
    }

    /// <summary>
    /// Runs a module.
    /// </summary>
    public class LVGraph
    {
        private LVGraphModule mModule;

        public LVGraph(LVGraphModule module, string uri, string parent)
        {
            mModule = module;
        }

        /// <summary>
        /// Shows the module's form until it is closed, then disposes the module.
        /// </summary>
        public void run()
        {
            Application.Run(mModule.Controls[0]);
            mModule.Dispose();
        }
    }
}
