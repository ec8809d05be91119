#!/bin/sh
# Stand-in for the product's installer, which the builds share holds in each version folder.
# Installs nothing: appends "<version folder> <arguments>" to installed.log in the current folder.
echo "$(basename "$(dirname "$0")") $*" >> installed.log
