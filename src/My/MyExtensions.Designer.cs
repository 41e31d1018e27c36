namespace Decompress.My {
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
}
