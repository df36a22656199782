/*
 * Adds a busy flag to the meter-reading base control. Derived controls set it through the
 * protected isBusy property, and outside code can only read it through IsBusy. BreakAllAction is a
 * virtual hook that does nothing here.
 */
using System;
using System.Windows.Forms;
using Reader5.DostawcaDanych;
using Reader5.OdczytZMiernika;
using static Reader5.DostawcaDanych.DataMeterVAL5Class;

namespace Reader5.SendStructure
{
    internal partial class baseControlSendToMeter : baseControlReadFromMeter
    {

        private bool _isBusy;

        internal string titleText = "";

        public baseControlSendToMeter()
        {            
            InitializeComponent();
        }
        protected bool isBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                _isBusy = value;
            }
        }
        internal virtual void BreakAllAction()
        {

        }
        internal Boolean IsBusy
        {
            get
            {
                return isBusy;
            }
        }
    }
}
