namespace ImageToaster
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// A NumericTextBox only accepts numbers as text and has a Minimum and Maximum as a number
    /// </summary>
    public sealed class NumericTextBox : TextBox
    {
        /// CTors
        public NumericTextBox()
        {
            // The bounds are set before Value because its setter clamps against them. If Value
            // were set first, both bounds would still be 0, so 100 would clamp to 0.
            mMinimum = 0;
            mMaximum = 100;
            Value = 100;
        }

        /// <summary>
        /// Eventhook register
        /// </summary>
        protected override void OnCreateControl()
        {
            if ( !this.DesignMode )
            {
                // The key filter is attached only at runtime, so typing in the designer is not
                // restricted.
                this.KeyPress += new KeyPressEventHandler( NumericTextBox_KeyPress );
            }

            base.OnCreateControl();
        }

        /// <summary>
        /// Check new input
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The eventparams for the input event</param>
        private void NumericTextBox_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Only digits and backspace get through, so a minus sign cannot be typed. Backspace
            // stays allowed so digits can be deleted.
            e.Handled = !char.IsDigit( e.KeyChar ) && e.KeyChar != '\b';
        }

        /// <summary>
        /// Text of the NumericTextBox, hidden from the designer.
        /// </summary>
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public new string Text
        {
            set
            {
                base.Text = value;
            }
            get
            {
                return base.Text;
            }
        }

        /// <summary>
        /// TextChanged event
        /// </summary>
        /// <param name="e">Eventparams</param>
        protected override void OnTextChanged( EventArgs e )
        {
            base.OnTextChanged( e );
            int x = 0;

            /// First convert to Int32
            if ( !int.TryParse( Text, out x ) )
            {
                // Text that does not parse falls back to Minimum. This covers an empty box and
                // digits beyond Int32 range, such as "99999999999".
                x = Minimum;
            }

            /// Now fit the value between the Minimum and Maximum values and update the textbox
            x = Math.Min( mMaximum, Math.Max( mMinimum, x ) );
            // For example, with bounds 0..100, typing "250" rewrites the box to "100". A clamped
            // value parses back to itself, so the rewrite settles.
            Text = x.ToString( CultureInfo.InvariantCulture );

            /// If the visible string is the length of the maximum value, 
            /// move the caret to the end of the text
            if ( x.ToString().Length == mMaximum.ToString().Length )
            {
                Select( Text.Length, 0 );
            }
        }

        /// <summary>
        /// Get/Set the numeric value of the internal value
        /// </summary>
        public int Value
        {
            get
            {
                int x = 0;
                if ( !int.TryParse( Text, out x ) )
                {
                    // Reads the same fallback as OnTextChanged, so Value always returns a number
                    // even when the box is empty.
                    x = Minimum;
                }
                return x;
            }
            set
            {
                /// Revalidate and update the value if neccessary
                int x = Math.Min( mMaximum, Math.Max( mMinimum, value ) );
                Text = x.ToString( CultureInfo.InvariantCulture );
            }
        }

        /// <summary>
        /// Minimum numeric value, from which the text can be created
        /// </summary>
        public int Minimum
        {
            set
            {
                // Minimum must stay strictly below Maximum, but Maximum may equal Minimum. Raise
                // Maximum before raising Minimum. The current text is not re-clamped when a bound
                // changes.
                if ( value >= mMaximum )
                {
                    throw new IndexOutOfRangeException( "Minimum" );
                }
                mMinimum = value;
            }
            get
            {
                return mMinimum;
            }
        }

        /// <summary>
        /// Maximum numeric value, from which the text can be created
        /// </summary>
        public int Maximum
        {
            set
            {
                if ( value < mMinimum )
                {
                    throw new IndexOutOfRangeException( "Maximum" );
                }
                mMaximum = value;
            }
            get
            {
                return mMaximum;
            }
        }

        // Members
        int mMinimum;
        int mMaximum;
    }
}
