using System.Collections.Generic;

namespace Reader5
{
    /// <summary>
    /// Metoda powi¹zana z ZDarzeniem OnCloseTest - Przekazuje dane do paska testera.
    /// </summary>
    public class EventArgDaneZmiernika
    {
        /// <summary>
        /// Nazwa miernika, które przkazuje do porgramu dane pomiarowe.
        /// </summary>
        public string miernik;

        /// <summary>
        /// dane pomairowe.
        /// </summary>
        public List<Dictionary<string, string>> dane;

        /// <summary>
        /// Nazwa funkcji objetej pomiarem.
        /// </summary>
        public string functionOnTest;

        /// <summary>
        /// Anulowanie pomiaru w rezultacie nie powinien zostac w bazie zapisany.
        /// </summary>
        public bool Cancel;

        /// <summary>
        /// jaki rodzaj daych zosta³ przkazny do reader-a.
        /// </summary>
        public DataTypeEvenArgDaneZMiernika typDanych;

        /// <summary>
        /// przekazanie danych w formie zagnie¿d¿onego s³ownika. 
        /// </summary>
        public object extendDane;

        /// <summary>
        /// Konstruktor klasy - bez podawania danych.
        /// </summary>
        public EventArgDaneZmiernika()
        {
            ;
        }
        /// <summary>
        /// Konstruktor klasy z podawaniem przekazywanych danych.
        /// </summary>
        /// <param name="_miernik"></param>
        /// <param name="_dane"></param>
        /// <param name="_functionTest"></param>
        public EventArgDaneZmiernika(string _miernik, List<Dictionary<string, string>> _dane, string _functionTest)
        {
            miernik = _miernik;
            dane = _dane;
            functionOnTest = _functionTest;
        }
    }
}
