// Stand-in for the GUI Animator asset's namespace, which store.cs names in a using line and uses
// nothing of.
namespace GUIAnimator
{
}
