/*
 * Wraps an ActiveX control so Windows Forms can host it. AxFoxitCtl passes its two properties and
 * four methods to the control's COM interface. AxFoxitCtlEventMulticaster receives the control's
 * COM events and raises them again as .NET events. AxHost sets the order of calls:
 * AttachInterfaces stores the interface in ocx, CreateSink connects the multicaster through a
 * connection point, and DetachSink disconnects it. Until ocx is set, each property and method
 * throws InvalidActiveXStateException instead of calling the control.
 */
namespace AxFOXITREADERLib {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// DefaultEvent makes OnError the event the designer opens by default, and AxHost creates the
    /// COM object from the class id given here.
    /// </summary>
    [DefaultEvent("OnError")]
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{9a9f603b-51a8-4630-ae99-4bbf01675575}")]
    public class AxFoxitCtl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces casts the hosted object successfully; each forwarding
        /// member checks it first.
        /// </summary>
        private FOXITREADERLib.IFoxitCtl ocx;
        
        /// <summary>
        /// Created in CreateSink; it holds a reference back to this control so incoming events
        /// reach the Raise methods below.
        /// </summary>
        private AxFoxitCtlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Stands for the event connection made in CreateSink; DetachSink disconnects through it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The GUID passed to AxHost must match the ClsidAttribute on the class, because AxHost
        /// uses it to create the hosted object.
        /// </summary>
        public AxFoxitCtl() : 
                base("9a9f603b-51a8-4630-ae99-4bbf01675575") {
        }

        /// <summary>
        /// Hidden keeps the designer from serializing this value, so it is only read or written at
        /// run time once the control exists.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual string src {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("src", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.src;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("src", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.src = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual object messageHandler {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("messageHandler", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.messageHandler;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("messageHandler", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.messageHandler = value;
            }
        }

        /// <summary>
        /// Handlers receive this control as sender and an empty EventArgs, so no error details come
        /// with the event.
        /// </summary>
        public event System.EventHandler OnError;

        public event System.EventHandler OnMessage;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Interoperability", "CA1403:AutomationMemberMustBePublic", Justification="SCSR 2009-003937")]
        public virtual void OpenFile(string strFilePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OpenFile(strFilePath);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Interoperability", "CA1403:AutomationMemberMustBePublic", Justification="SCSR 2009-003937")]
        public virtual void PrintFile() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintFile();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Interoperability", "CA1403:AutomationMemberMustBePublic", Justification="SCSR 2009-003937")]
        public virtual void SetProgress(int nOffset, int nSum) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetProgress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both values go to the control unchanged, with no range checks on this side.
            this.ocx.SetProgress(nOffset, nSum);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Interoperability", "CA1403:AutomationMemberMustBePublic", Justification="SCSR 2009-003937")]
        public virtual void postMessage(object strArray) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("postMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The argument is passed to the COM method as it is, with no conversion here.
            this.ocx.postMessage(strArray);
        }
        
        /// <summary>
        /// Needs ocx set by AttachInterfaces first. If the connection fails, the exception is
        /// discarded, cookie stays null, and no events arrive.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxFoxitCtlEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(FOXITREADERLib._IFoxitCtlEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// If CreateSink failed, cookie is null, and the resulting exception is discarded like any
        /// other disconnect failure.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// If the hosted object doesn't implement IFoxitCtl, the cast throws and the exception is
        /// discarded. ocx then stays null, so later calls throw InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((FOXITREADERLib.IFoxitCtl)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// The check skips raising the event when no handler is subscribed.
        /// </summary>
        internal void RaiseOnOnError(object sender, EventArgs e) {
            if ((this.OnError != null)) {
                this.OnError(sender, e);
            }
        }
        
        internal void RaiseOnOnMessage(object sender, EventArgs e) {
            if ((this.OnMessage != null)) {
                this.OnMessage(sender, e);
            }
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None means COM sees only the event interface this class implements, which
    /// is the one the connection point expects.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxFoxitCtlEventMulticaster : FOXITREADERLib._IFoxitCtlEvents {
        
        private AxFoxitCtl parent;
        
        public AxFoxitCtlEventMulticaster(AxFoxitCtl parent) {
            this.parent = parent;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Interoperability", "CA1403:AutomationMemberMustBePublic", Justification="SCSR 2009-003937")]
        public virtual void OnError() {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnError(parent, e);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Interoperability", "CA1403:AutomationMemberMustBePublic", Justification="SCSR 2009-003937")]
        public virtual void OnMessage() {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnMessage(parent, e);
        }
    }
}
