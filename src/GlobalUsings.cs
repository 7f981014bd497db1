// Names under which the code calls one class that is declared under another name.
global using A;
global using Strings = A.VG;
global using EncodedStrings = A.VG;
