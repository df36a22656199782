/*
 * Holds the data for a print job of DataTable rows and images, and creates the
 * printDocument_printSelectData renderer that draws them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using BraroRa;
using System.Windows.Forms;
using BraroRa.Wydruki;

namespace Reader5.Wydruki
{
    class parametryWydruku_PrintSelectData : ParametryDrukuClass
    {
        internal string meterName = string.Empty;
        internal string fileName = string.Empty;
        internal string functions = string.Empty;
        internal string title = string.Empty;
        internal bool chart = false;
        internal string obiectName = string.Empty;
        internal string wykonawca = string.Empty;
        internal DateTime data;
        internal DataTable dataGridviewtoPrint;
        internal List<Image> image;
        internal int ImageElement = 0;

        internal override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new printDocument_printSelectData(this);
        }

        /// <summary>
        /// Elements remain while currentElementIndex has not passed the last row or ImageElement
        /// has not passed the last image; both dataGridviewtoPrint and image must be non-null here.
        /// </summary>
        internal override bool HasMoreElements()
        {
            return this.currentElementIndex < this.dataGridviewtoPrint.Rows.Count || this.ImageElement < this.image.Count;
        }
    }
}
