/*
 * Print runs the whole printing flow on a private instance. It loads the language XML resource
 * that matches the language argument and falls back to the Polish one if none matches. It then
 * shows a printer dialog and opens the preview form only when the user confirms it. The parametry
 * object is the shared state: Print stores the test-point delegate in it, SettingPrinter adds the
 * printer and page settings, Start adds the client, and then the whole object goes to the preview
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using Reader5.SendStructure;

namespace Reader5.Wydruki
{
    public class classTreeMapPrinter : IDisposable 
    {
        /// <summary>
        /// Funkcja zwracajaca punkty pomiarowe z bazy
        /// </summary>
        /// <param name="key">klucz elementu pomiaru</param>
        /// <returns>Lista punktów pomairowych, przypisanych do tego elementu</returns>
        public delegate List<string> getElementTestPointDelegat(string key);

        private getElementTestPointDelegat iloscPunktowPomiarowych;        

        private Form _owner;
        private Reader5.SendStructure.Klient _klient;
        private Lang _lang;
        private ComponentFactory.Krypton.Toolkit.KryptonManager _kryptonManager;

        public static void Print
            (Form owner, SendStructure.Klient klient, getElementTestPointDelegat funkcjaGetElementTestPoint,
            string language , ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager
            )
        {
            classTreeMapPrinter print = new classTreeMapPrinter();
            print._owner = owner;
            print._klient = klient;

            // Returns every embedded resource name that starts with this prefix, so each language
            // file is a candidate.
            string[] xmls = Zasoby.LoadElementList("Reader5.Lang.lang");
            
            for (int i = 0; i < xmls.Length; i++)
            {
                // Both sides are lowercased, so language "EN" matches a resource named
                // "Reader5.Lang.lang_en.xml".
                if (xmls[i].ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                {
                    print._lang = new Lang(Zasoby.loadXML(xmls[i]));
                    break;
                }
            }

            // This is reached when no resource name matched, so an unknown language code still
            // gets Polish texts.
            if (print._lang == null) print._lang = new Lang(Zasoby.loadXML("Reader5.Lang.lang_pl.xml")); //ladowanie jesli by³o b³êdne

            print._kryptonManager = kryptonManager;
            
            //ustwienia parametrów na podstawie importu.
            print.parametry.iloscPunktowPomiarowych = funkcjaGetElementTestPoint;            

            //setting printer dilaog
            if (print.SettingPrinter())
            {
                // Start runs only when the printer dialog returned OK; on Cancel nothing is
                // printed. Dispose below runs in both cases.
                print.Start();
            }
            print.Dispose();
            print = null; 
        }

        /// <summary>
        /// Created along with each instance, so every Print call starts from fresh parameters.
        /// </summary>
        printTreeMapParameterPrint parametry = new printTreeMapParameterPrint();

        private classTreeMapPrinter()
        {
                                   
        }
        //ustawienia parametróœ strony
        private bool SettingPrinter()
        {
            // Returns true after filling parametry with the chosen printer and a landscape page;
            // returns false on any other dialog result.
            PrintDialog dialog = new PrintDialog();
            if (dialog.ShowDialog(_owner) == System.Windows.Forms.DialogResult.OK)
            {
                parametry.ustawieniaDrukarki = dialog.PrinterSettings;
                parametry.ustawieniaStrony = new PageSettings(parametry.ustawieniaDrukarki);
                parametry.ustawieniaStrony.Landscape = true;

                // Mono reports an empty printable area, which would make the right and bottom
                // margins the whole paper, so the whole paper is taken then.
                System.Drawing.RectangleF area = parametry.ustawieniaStrony.PrintableArea;
                if (area.IsEmpty) area = new System.Drawing.RectangleF(0, 0, parametry.ustawieniaStrony.PaperSize.Width, parametry.ustawieniaStrony.PaperSize.Height);

                //korekcja dolnego marginesu
                int Bottom = Convert.ToInt32(parametry.ustawieniaStrony.PaperSize.Height - area.Bottom);
                // Only the bottom margin is clamped. For example, a paper height of 827 with
                // area.Bottom at 830 would give -3, which becomes 0.
                if (Bottom < 0) Bottom = 0;
                // Margins are the gaps between the paper edges and the printable area. For
                // example, a width of 1169 with area.Right at 1150 gives a right margin of 19.
                parametry.ustawieniaStrony.Margins = new Margins(
                    Convert.ToInt32(area.Left),
                    Convert.ToInt32(parametry.ustawieniaStrony.PaperSize.Width - area.Right),
                    Convert.ToInt32(area.Top),
                    Bottom);
                return true;
            }
            return false;
        }

        //Start procesu drukowania.
        private void Start()
        {
            parametry.klient = _klient;
            BraroRa.Wydruki.frmPrintPrewiew frmPrintPrewiew = new BraroRa.Wydruki.frmPrintPrewiew(parametry, _lang,_kryptonManager);
            // The static language is set before ShowDialog, so it is already in place while the
            // modal preview runs.
            BraroRa.Wydruki.PrintInstruction.printLang = _lang;
            frmPrintPrewiew.ShowDialog(_owner);
            // ShowDialog blocks until the preview closes, so the form is disposed only after the
            // user is done with it.
            frmPrintPrewiew.Dispose();
        }


        public void Dispose()
        {
            
        }
    }

}
