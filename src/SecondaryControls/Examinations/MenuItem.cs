using System;

namespace AlleVo.SecondaryControls.Examinations
{
    /// <summary>
    /// The item of the examinations, workshop, pedicure, Visio and anamnesis menus: a
    /// TelderexVerticalMenuItem that can also be half active (an exam already filled in).
    /// </summary>
    public class MenuItem : TelderexVerticalMenuItem
    {
        private Boolean _semiOn = false;

        /// <summary>
        /// A half-active item shows its active image, dimmed, while it is not On.
        /// </summary>
        public Boolean SemiOn
        {
            get { return _semiOn; }
            set
            {
                _semiOn = value;
                if (value == true && this.On == false)
                {
                    this.imgSource.Source = this.ActiveImage;
                    this.imgSource.Opacity = 0.5;
                }
                else
                {
                    this.imgSource.Opacity = 1;
                }
            }
        }
    }
}
