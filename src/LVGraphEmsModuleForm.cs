using System;

namespace RaltaLia.LVDacEms.LVGraphEms
{
    public class LVGraphEmsModuleForm : RaltaLia.Instruments.LVGraph.LVGraphModuleForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public LVGraphEmsModuleForm(IntPtr hParent)
            : base(hParent)
		{
			InitializeComponent();

			this.Activated += new EventHandler(LVGraphEmsModuleForm_Activated);
			this.Deactivate += new EventHandler(LVGraphEmsModuleForm_Deactivate);
		}

        protected override void Initialize()
        {
            base.Initialize();
        }

        private void LVGraphEmsModuleForm_Activated(object sender, EventArgs e)
        {
            // -2 is HWND_NOTOPMOST. Flags 67 (0x43) are SWP_NOSIZE|SWP_NOMOVE|SWP_SHOWWINDOW, so
            // the 50,50 position is ignored and only the z-order changes.
            RaltaLia.Windows.Win32.SetWindowPos((uint)(int)this.Handle, -2, 50, 50, 0, 0, 67);
        }

        private void LVGraphEmsModuleForm_Deactivate(object sender, EventArgs e)
        {
            // Making the window topmost and then at once not topmost lifts it above the other
            // non-topmost windows without leaving it pinned on top.
            RaltaLia.Windows.Win32.SetWindowPos((uint)(int)this.Handle, -1, 50, 50, 0, 0, 67);
            RaltaLia.Windows.Win32.SetWindowPos((uint)(int)this.Handle, -2, 50, 50, 0, 0, 67);
        }

        /// <summary>
        /// Nettoyer les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
