/*
 * Provides a narrow strip of buttons beside a graph that let the user move to the next graph, hide
 * the graph, pop it out into a window, or open a scaling dialog. Each button click is turned into
 * one of four events (Next, Minimise, FloatGraph, RescaleNow) whose handlers are kept in private
 * delegate fields. The owner must call SetImage before the scale button or next button is used,
 * because the scale dialog and the scale button's highlight both read the stored panel and data
 * set.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using BudgetBusiness;


#endregion

namespace BudgetInterface
{
    public class UNextGraph : System.Windows.Forms.UserControl            
	{
        #region variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button btnFloat;
        public System.Windows.Forms.Button btnMin;
        public System.Windows.Forms.Button btnScale;
        /// <summary>
        /// Set through Floating; while true the hide button is not shown.
        /// </summary>
        private bool floating = false;
        private bool showNext = true;
        /// <summary>
        /// Backing delegates for the four custom events; the click handlers below invoke them
        /// directly.
        /// </summary>
        private EventHandler nextHandler;
        private EventHandler minimiseHandler;
        private EventHandler floatHandler;
        private EventHandler rescaleHandler;

        /// <summary>
        /// Panel holding the graph; it is passed to FrmScale and to Graphs.IsScaled to decide the
        /// scale button's colour.
        /// </summary>
        private Panel pnl;
        private BudDS CurrentDS;
        #endregion

        public UNextGraph()
        {
            InitializeComponent();

        }


        /// <summary>
        /// Shows or hides the button to move to next graph and stores the data set and panel of the graph
        /// </summary>
        /// <param name="MultipleGraph"></param>
        /// <param name="ds"></param>
        /// <param name="pnl"></param>
        public void SetImage(bool MultipleGraph, BudDS ds, Panel pnl)
        {
            // Changes the button's visibility directly, without going through ShowNext, so the
            // showNext field keeps its previous value.
            btnNext.Visible = MultipleGraph;
            CurrentDS = ds;
            this.pnl = pnl;
        }


        #region fields


        public bool ShowNext
        {
            get { return showNext; }
            set
            {
                showNext = value;
                btnNext.Visible = showNext;
            }              
        }

        /// <summary>
        /// A floating graph is already in its own window, so the hide button is hidden; setting
        /// this back to false shows it again.
        /// </summary>
        public bool Floating
        {
            get { return floating; }
            set
            {
                floating = value;
                btnMin.Visible = !floating;
            }

        }
 
        #endregion

        #region events

        /// <summary>
        /// Event that indicates to user that next button has been pressed on graphic
        /// </summary>
        public event EventHandler Next
        {
            // Adds the handler without a lock: it reads the current delegate, builds the combined
            // one, and stores it only if the field still holds the value it read. If another
            // thread changed the field in between, CompareExchange returns that newer value and
            // the loop retries from it.
            add
            {
                EventHandler previous;
                EventHandler current = nextHandler;
                do
                {
                    previous = current;
                    EventHandler combination = (EventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref nextHandler, combination, previous);
                } while (current != previous);
            }
            // Same retry loop as add, but builds the new delegate with Delegate.Remove so that one
            // matching handler is taken out.
            remove
            {
                EventHandler previous;
                EventHandler current = nextHandler;
                do
                {
                    previous = current;
                    EventHandler combination = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref nextHandler, combination, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Uses the same lock-free add and remove pattern as Next, on minimiseHandler.
        /// </summary>
        public event EventHandler Minimise
        {
            add
            {
                EventHandler previous;
                EventHandler current = minimiseHandler;
                do
                {
                    previous = current;
                    EventHandler combination = (EventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref minimiseHandler, combination, previous);
                } while (current != previous);
            }
            remove
            {
                EventHandler previous;
                EventHandler current = minimiseHandler;
                do
                {
                    previous = current;
                    EventHandler combination = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref minimiseHandler, combination, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Uses the same lock-free pattern on floatHandler; both the pin button and CLoseGraph
        /// raise it.
        /// </summary>
        public event EventHandler FloatGraph
        {
            add
            {
                EventHandler previous;
                EventHandler current = floatHandler;
                do
                {
                    previous = current;
                    EventHandler combination = (EventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref floatHandler, combination, previous);
                } while (current != previous);
            }
            remove
            {
                EventHandler previous;
                EventHandler current = floatHandler;
                do
                {
                    previous = current;
                    EventHandler combination = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref floatHandler, combination, previous);
                } while (current != previous);
            }
        }


        /// <summary>
        /// Uses the same lock-free pattern on rescaleHandler; raised only while the scale dialog is
        /// open and it reports Automatic.
        /// </summary>
        public event EventHandler RescaleNow
        {
            add
            {
                EventHandler previous;
                EventHandler current = rescaleHandler;
                do
                {
                    previous = current;
                    EventHandler combination = (EventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref rescaleHandler, combination, previous);
                } while (current != previous);
            }
            remove
            {
                EventHandler previous;
                EventHandler current = rescaleHandler;
                do
                {
                    previous = current;
                    EventHandler combination = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref rescaleHandler, combination, previous);
                } while (current != previous);
            }
        }
        #endregion

        #region Designer generated code

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases the tooltip too.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMin = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnScale = new System.Windows.Forms.Button();
            this.btnFloat = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnMin
            // 
            this.btnMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.ForeColor = System.Drawing.Color.MediumBlue;
            this.btnMin.Location = new System.Drawing.Point(1, 0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(22, 22);
            this.btnMin.TabIndex = 4;
            this.btnMin.TabStop = false;
            this.btnMin.Text = "X";
            this.btnMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnMin, "Hide the graph\r\n(Customise to show it again)");
            this.btnMin.UseVisualStyleBackColor = true;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnScale
            // 
            this.btnScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScale.Image = global::BudgetInterface.Properties.Resources.scale3;
            this.btnScale.Location = new System.Drawing.Point(0, 101);
            this.btnScale.Name = "btnScale";
            this.btnScale.Size = new System.Drawing.Size(22, 22);
            this.btnScale.TabIndex = 6;
            this.btnScale.TabStop = false;
            this.btnScale.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnScale, "Switch between manual and automatic scaling of graph\'s vertical axis");
            this.btnScale.UseCompatibleTextRendering = true;
            this.btnScale.UseVisualStyleBackColor = true;
            this.btnScale.Click += new System.EventHandler(this.btnScale_Click);
            // 
            // btnFloat
            // 
            this.btnFloat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFloat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFloat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFloat.Image = global::BudgetInterface.Properties.Resources.pin;
            this.btnFloat.Location = new System.Drawing.Point(1, 127);
            this.btnFloat.Name = "btnFloat";
            this.btnFloat.Size = new System.Drawing.Size(22, 22);
            this.btnFloat.TabIndex = 5;
            this.btnFloat.TabStop = false;
            this.btnFloat.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnFloat, "Show graph in pop-up window\r\n(Short-cut: double click on graph)");
            this.btnFloat.UseVisualStyleBackColor = true;
            this.btnFloat.Click += new System.EventHandler(this.btnFloat_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = global::BudgetInterface.Properties.Resources.NextGraph2;
            this.btnNext.Location = new System.Drawing.Point(-13, 43);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(49, 45);
            this.btnNext.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnNext, "Show next graph");
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // UNextGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnScale);
            this.Controls.Add(this.btnFloat);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnNext);
            this.Name = "UNextGraph";
            this.Size = new System.Drawing.Size(23, 150);
            this.Resize += new System.EventHandler(this.UNextGraph_Resize);
            this.ResumeLayout(false);

        }


        #endregion


        #endregion
                
        private void UNextGraph_Resize(object sender, EventArgs e)
        {
            // Centres the next button in the height left after the hide button. With the default
            // height of 150, a 45-pixel next button and a 22-pixel hide button: (150 - 45 - 22) /
            // 2 = 83 / 2 = 41 with integer division.
            btnNext.Top  = (this.Height - btnNext.Height-btnMin.Height)/2;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Refreshes the scale button's highlight before the owner switches graphs.
            ColorButton();
            nextHandler(this,EventArgs.Empty);
        }

        /// <summary>
        /// Lets the owner raise Minimise from code, with the same effect as clicking the hide
        /// button.
        /// </summary>
        public void MinimiseForm()
        {
            minimiseHandler(this, EventArgs.Empty);
        }
       

        private void btnMin_Click(object sender, EventArgs e)
        {
            minimiseHandler(this,EventArgs.Empty);
        }
 
        private void btnFloat_Click(object sender, EventArgs e)
        {
            floatHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises FloatGraph, the same event as the pin button, so the owner's float handler also
        /// closes the graph's pop-up.
        /// </summary>
        public void CLoseGraph()
        {
            floatHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Forwards the scale dialog's Automatic event to this control's RescaleNow subscribers,
        /// with this control as the sender.
        /// </summary>
        private void RescaleAutomatic(object sender, EventArgs e)
        {
            rescaleHandler(this,EventArgs.Empty);
        }

        private void btnScale_Click(object sender, EventArgs e)
        {
            try
            {

                FrmScale frmScale = new FrmScale();
                // Subscribed before ShowDialog, because the dialog can raise Automatic only while
                // it is open.
                frmScale.Automatic += new EventHandler(RescaleAutomatic);
                frmScale.SetData(pnl, CurrentDS);
                frmScale.ShowDialog();
                // Runs after the modal dialog closes. A new delegate with the same target and
                // method matches the one added above, so Delegate.Remove takes it off again.
                frmScale.Automatic -= new EventHandler(RescaleAutomatic);
                // Re-reads the scaling state, because the dialog may have switched between manual
                // and automatic scaling.
                ColorButton();
            }
            catch
            { }
        }

        /// <summary>
        /// Highlights the scale button while Graphs.IsScaled reports that the stored panel is
        /// scaled, and uses the normal control colour otherwise.
        /// </summary>
        private void ColorButton()
        {
            if (Graphs.IsScaled(pnl))
                btnScale.BackColor = SystemColors.Highlight;
            else
                btnScale.BackColor = SystemColors.Control;

        }
    }
}
