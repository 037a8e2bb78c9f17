/*
 * Declares an empty class whose constructor takes no arguments and does nothing.
 */
using QUAMERA.HMES;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
    {
    internal class Flatten
        {
        public Flatten()
            {
            }
        }
    }
