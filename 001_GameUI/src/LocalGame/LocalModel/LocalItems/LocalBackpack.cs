/*
 * Local backpack definition whose define step creates nothing.
 */
namespace LocalGame.LocalModel.LocalItems
{
    class LocalBackpack : LocalDefinition
    {
        public override void define()
        {
        }
    }
}
