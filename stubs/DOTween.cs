// Stand-in for DOTween: Mainmenu names its namespace and calls nothing in it.
namespace DG.Tweening { }
