#!/bin/sh
# Stand-in for the product's Bin\Service\ArchiveReduceExe.exe: writes the recording unreduced.
cp "$1" "$2"
