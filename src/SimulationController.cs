/*
 * Runs EnvChanger.ChangeToNastran against the document InventorHandler currently holds.
 */
using InventorGenerator.Inv;
using InventorGenerator.Inv.Simulation;

namespace InventorGenerator
{
    class SimulationController
    {
        public void Simulate()
        {
            EnvChanger.ChangeToNastran();
        }
    }
}
