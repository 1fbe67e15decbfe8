/*
 * Error kinds ordered Debug, Warning, Error, Fatal, after None at zero.
 */
using UnityEngine;

public enum ErrorKind
{ 
	None, 
	Debug,
	Warning,
	Error,
	Fatal,
}
