namespace Norvatec.Framework.GameObjects {
    /// <summary>
    /// Schema-driven kit record holding five colours plus type, style, number and player type, all
    /// read live from memory.
    /// </summary>
    internal class KitAndColours : BaseObject {

        #region constructors
        public KitAndColours(Norvatec.Framework.IO.Address address, IGameEntity gameReaders) : base(address, gameReaders) {
        }
        #endregion

        #region properties
        public Color2 Foreground {
            get {
                Norvatec.Framework.IO.Address address = Address + Schema.kitAndColour.ForegroundColour;
                return Context.Status.ReadColor(address);
            }
            set {
                Norvatec.Framework.IO.Address address = Address + Schema.kitAndColour.ForegroundColour;
                Context.Status.WriteColor(value, address);
            }
        }

        public Color2 Background {
            get {
                Norvatec.Framework.IO.Address address = Address + Schema.kitAndColour.BackgroundColour;
                return Context.Status.ReadColor(address);
            }
            set {
                Norvatec.Framework.IO.Address address = Address + Schema.kitAndColour.BackgroundColour;
                Context.Status.WriteColor(value, address);
            }
        }

        public Color2 Outline {
            get {
                Norvatec.Framework.IO.Address address = Address + Schema.kitAndColour.OutlineColour;
                return Context.Status.ReadColor(address);
            }
            set {
                Norvatec.Framework.IO.Address address = Address + Schema.kitAndColour.OutlineColour;
                Context.Status.WriteColor(value, address);
            }
        }

        public Color2 NumberColor {
            get {
                Norvatec.Framework.IO.Address address = Address + Schema.kitAndColour.NumberColour;
                return Context.Status.ReadColor(address);
            }
            set {
                Norvatec.Framework.IO.Address address = Address + Schema.kitAndColour.NumberColour;
                Context.Status.WriteColor(value, address);
            }
        }

        public Color2 NumberOutlineColor {
            get {
                Norvatec.Framework.IO.Address address = Address + Schema.kitAndColour.NumberOutlineColour;
                return Context.Status.ReadColor(address);
            }
            set {
                Norvatec.Framework.IO.Address address = Address + Schema.kitAndColour.NumberOutlineColour;
                Context.Status.WriteColor(value, address);
            }
        }

        public KitTypes KitType {
            get { return (KitTypes)Context.Status.ReadByte(Address + Schema.kitAndColour.KitType); }
            set { Context.Status.WriteByte((byte)value, Address + Schema.kitAndColour.KitType); }
        }

        public byte KitStyle {
            get { return (Context.Status.ReadByte(Address + Schema.kitAndColour.KitStyle)); }
            set { Context.Status.WriteByte(value, Address + Schema.kitAndColour.KitStyle); }
        }

        /// <summary>
        /// The meaning of the byte depends on PlayerType. For field players it casts straight to
        /// KitNumber. For goalkeepers, 0, 1 and 2 map to the GK home, away and third kits.
        /// </summary>
        public KitNumber KitNumber
        {
            get {
                byte n = Context.Status.ReadByte(Address + Schema.kitAndColour.KitNumber);
                // PlayerType is a separate memory read, so it must be correct before this number
                // can be interpreted.
                switch(PlayerType){
                    case KitPlayerType.FieldPlayer:
                        return (KitNumber)n;

                    case KitPlayerType.GoalKeeper: {
                            switch(n){
                                case 0:
                                    return KitNumber.GK_HomeKit;
                                case 1:
                                    return KitNumber.GK_AwayKit;
                                case 2:
                                    return KitNumber.GK_ThirdKit;                                
                            }
                        }
                        break; 
                }
                // A goalkeeper byte above 2 or an unknown player type always reads as AwayKit.
                return KitNumber.AwayKit;
            }
            // Writes the enum value as a raw byte, with no mapping by player type.
            set { Context.Status.WriteByte((byte)value, Address + Schema.kitAndColour.KitNumber); }
        }

        public KitPlayerType PlayerType {
            get {return (KitPlayerType)Context.Status.ReadByte(Address + Schema.kitAndColour.PlayerType);  }
            set { Context.Status.WriteByte((byte)value, Address + Schema.kitAndColour.PlayerType); }

        }

        #endregion
        
        /// <summary>
        /// Reads every listed field from memory. NumberColor, NumberOutlineColor and PlayerType are
        /// left out of the text.
        /// </summary>
        public override string ToString() {
            return "\nType: " + KitType.ToString() + 
                    " KitStyle: " + KitStyle.ToString() + 
                    " KitNumber: " + KitNumber.ToString() + 
                    " \nForeground " + Foreground + " Background: " + Background  +
                    " Outline: " + Outline + "\n------------------------------------------------------------------";
        }
    }







}
