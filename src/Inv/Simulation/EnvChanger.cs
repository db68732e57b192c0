/*
 * Casts the stored active document to a part, then reads its environment manager and the
 * application's first environment entry into locals.
 */
using Inventor;

namespace InventorGenerator.Inv.Simulation
{
    class EnvChanger
    {
        public static void ChangeToNastran() {
            InventorHandler inventorHandler = new InventorHandler();
            var doc = (PartDocument)inventorHandler.GetActiveDocument();
            var env = doc.EnvironmentManager;
            var app = inventorHandler.GetThisApplication();
            var environment = app.Environments[1];
        }    
    }
}
