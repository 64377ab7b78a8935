/*
 * Wraps one agreement entry of a nation, whose agreement reference, start date and end date live
 * at offsets in the Schema.lte table; Nation.Agreements builds these entries and EuroMember checks
 * their Agreement IDs.
 */
namespace Norvatec.Framework.GameObjects
{
    internal class NationAgreement : Norvatec.Framework.GameObjects.BaseObject
    {
        public NationAgreement(Norvatec.Framework.IO.Address address, IGameEntity context) : base(address, context)
        {
        }

        public Norvatec.Framework.GameObjects.Agreement Agreement
        {
            get
            {
                return new Agreement((this.Context.Status.dzm(this.Address + this.Schema.lte.crz)), this.Context);
            }
            set
            {
                // Stores only the given agreement's Address; passing null throws when
                // value.Address is read.
                this.Context.Status.eaq(value.Address, this.Address + this.Schema.lte.crz);
            }
        }

        public System.DateTime StartDate
        {
            get
            {
                // Start and end dates are read the same way with identical extra arguments,
                // differing only in offset, csa versus csb.
                return this.Context.Status.dzi((this.Address + this.Schema.lte.csa),
                                true, null);
            }
            set
            {
                this.Context.Status.eak(value, this.Address + this.Schema.lte.csa);
            }
        }

        public System.DateTime EndDate
        {
            get
            {
                return this.Context.Status.dzi((this.Address + this.Schema.lte.csb),
                                true, null);
            }
            set
            {
                this.Context.Status.eak(value, this.Address + this.Schema.lte.csb);
            }
        }

        public override string ToString()
        {
            // Builds a fresh Agreement from the stored address and returns its text.
            return this.Agreement.ToString();
        }
    }
}
