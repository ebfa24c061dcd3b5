// Stands in for the absent native engine: its types are spelled both UGC.X and UGNamespace.X in
// the code; both spellings name the one type in namespace UGC.
global using UGNamespace = UGC;
