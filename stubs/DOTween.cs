// Stand-in for the DOTween plug-in's namespace, which TrainSelectionScript uses.
namespace DG.Tweening { }
