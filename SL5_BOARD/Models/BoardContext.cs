/*
 * Holds one SL5_BOARDDomainContext, created when the object is constructed, and exports the holder
 * through MEF so other parts can import it. Anyone can read Context, but only this class can
 * replace it, with a PropertyChanged notification.
 */
using System.Windows;
using System.Windows.Controls;
using SL5_BOARD.Web.DomainService;
using SL5_BOARD.Web.Model;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace SL5_BOARD.Models
{
    [Export(typeof(BoardContext))]
    public class BoardContext : INotifyPropertyChanged
    {

        private SL5_BOARDDomainContext context;
        public event PropertyChangedEventHandler PropertyChanged;

        public SL5_BOARDDomainContext Context
        {
            get
            {
                return context;
            }
            private set
            {
                if (context != null)
                {
                    context = value;
                    OnPropertyChanged("Context");
                }
            }
        }
        public void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        public BoardContext()
        {
            // Each BoardContext instance builds its own domain context here, so Context is
            // non-null from construction on.
            context = new SL5_BOARDDomainContext();
        }

    }
}
