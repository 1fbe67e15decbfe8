// Stand-in for the MasterAudio and CommonUtils plugins: the game only names their namespaces in using lines.
namespace DarkTonic.MasterAudio {}

namespace CommonUtils {}
