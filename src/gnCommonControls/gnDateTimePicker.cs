using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace gnCommonControls
{
    /// <summary>
    /// Wybór daty z pustą wartością: Value to DateTime albo null (przypisanie null/DBNull przy
    /// AllowNull czyści pole, Delete/Backspace też). Można je wiązać z kolumną dopuszczającą NULL.
    /// </summary>
    public class gnDateTimePicker : DateTimePicker, ISupportInitialize
    {
        private bool _isNull;
        private bool _initializing;
        private DateTimePickerFormat _format = DateTimePickerFormat.Long;
        private string _customFormat;

        [DefaultValue(false)]
        public bool AllowNull { get; set; }

        /// <summary>Numery tygodni w kalendarzu (zapamiętywane; kalendarz Mono ich nie pokazuje).</summary>
        [DefaultValue(false)]
        public bool ShowWeekNumbers { get; set; }

        public new DateTimePickerFormat Format
        {
            get { return _format; }
            set { _format = value; ApplyFormat(); }
        }

        public new string CustomFormat
        {
            get { return _customFormat; }
            set { _customFormat = value; ApplyFormat(); }
        }

        [Bindable(true)]
        public new object Value
        {
            get { return _isNull ? null : (object)base.Value; }
            set
            {
                if (value == null || value == DBNull.Value)
                {
                    if (AllowNull && !_isNull)
                    {
                        _isNull = true;
                        ApplyFormat();
                        OnValueChanged(EventArgs.Empty);
                    }
                }
                else
                {
                    DateTime date = Convert.ToDateTime(value);
                    bool wasNull = _isNull;
                    _isNull = false;
                    ApplyFormat();
                    if (base.Value != date)
                        base.Value = date;
                    else if (wasNull)
                        OnValueChanged(EventArgs.Empty);
                }
            }
        }

        private void ApplyFormat()
        {
            if (_isNull)
            {
                base.CustomFormat = " ";
                base.Format = DateTimePickerFormat.Custom;
            }
            else
            {
                base.CustomFormat = _customFormat;
                base.Format = _format;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (AllowNull && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                Value = null;
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            // Wybranie daty z kalendarza kończy stan pusty.
            if (_isNull)
                Value = base.Value;
            base.OnCloseUp(eventargs);
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (!_initializing)
                base.OnValueChanged(eventargs);
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
        }
    }
}
