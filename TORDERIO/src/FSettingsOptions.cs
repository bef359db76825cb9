/*
 * Declares the signature of validation callbacks, which receive a ValidationMethodInfo in addition
 * to the usual sender and event arguments.
 */
using System;

namespace TORDERIO
{
    public delegate void ValidationHandler(object sender, EventArgs args, ValidationMethodInfo info);
}
