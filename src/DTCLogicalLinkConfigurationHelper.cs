/*
 * Carries a link into the grid's editor so ConfigureLogicalLink can call Configure on its COM
 * object, skipping a null link or one whose COM object is already released.
 */
namespace torneTec.Visualization.Instruments.Adapter
{
    public class DTCLogicalLinkConfigurationHelper
    {
        readonly IDsCDTCLogicalLink owner;

        public DTCLogicalLinkConfigurationHelper(IDsCDTCLogicalLink owner)
        {
            this.owner = owner;
        }

        public void ConfigureLogicalLink()
        {
            if (owner != null && owner.GetRCW() != null)
            {
                owner.GetRCW().Configure();
            }
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
