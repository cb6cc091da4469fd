namespace craftsBase.Interfaces
{
    public interface IVbsTimerControl : ICraftsControl
    {
        event __OnClickHandler__ OnClick;


        bool TabStop
        {
          get;
          set;
        }


        /// <summary>
        /// Setz die Intervallzeit des Timers in Millisekundne, 1s = 1000mS
        /// </summary>
        /// <param name="n">Intervallzeit in mS</param>
        void SetIntervall( int n );


        /// <summary>
        /// Implementierung des Basismemthode Start() lt Windows.
        /// </summary>
        void Start();

        /// <summary>
        /// Implementierung des Basismemthode Stop() lt Windows.
        /// </summary>
        void Stop();
    }
}
