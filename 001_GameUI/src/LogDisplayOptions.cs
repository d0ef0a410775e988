/*
 * Flag values 1, 2, 4 and 8 combine bitwise; None (0) sets none.
 */
using System;

[Flags]
public enum LogDisplayOptions
{
	None = 0,
	CompleteText = 1,
	AllLogs = 2,
	Stacktrace = 4,
	FitInTextUI = 8
}
