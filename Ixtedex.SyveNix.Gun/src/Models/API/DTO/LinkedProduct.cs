using System.ComponentModel;

namespace Ixtedex.SyveNix.Gun.Models.API.DTO
{
    /// <summary>
    /// A product of a reservation, with its places left and the participants counted on the gun.
    /// </summary>
    public class LinkedProduct : INotifyPropertyChanged
    {
        private int actualCount;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }
        public string Label { get; set; }
        public int MaxUsage { get; set; }
        public int UsageLeft { get; set; }

        public int ActualCount
        {
            get => actualCount;
            set
            {
                actualCount = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ActualCount)));
            }
        }
    }
}
