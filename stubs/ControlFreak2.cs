// Stand-in for ControlFreak2's touch input (ControlFreak2.CF2Input): the axes of the touch controls,
// kept in a table that the host's side sets.
using System.Collections.Generic;

namespace ControlFreak2
{
    public static class CF2Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name) => axes.TryGetValue(name, out var value) ? value : 0;

        public static void SetAxis(string name, float value) => axes[name] = value;
    }
}
